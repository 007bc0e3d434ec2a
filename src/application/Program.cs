namespace NorneRo
{
    class Program
    {
        static void Main(string[] args)
        {
            NorveFenWelchAllynURI norveFenSpiroURI = new NorveFenWelchAllynURI();

            norveFenSpiroURI.OpenPatient(args);
        }
    }
}

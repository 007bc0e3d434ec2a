/*
 * Entry point that passes the command-line arguments to NorveFenWelchAllynURI.OpenPatient.
 */
namespace NorneRo
{
    class Program
    {
        static void Main(string[] args)
        {
            NorveFenWelchAllynURI norveFenWelchAllynURI = new NorveFenWelchAllynURI();

            norveFenWelchAllynURI.OpenPatient(args);
        }
    }
}

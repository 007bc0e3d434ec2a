/*
 * Checks that opening a percent-encoded workstation link decodes the patient number, asks the
 * in-memory stub whether that patient exists, and ends with PlatformNotSupportedException.
 */
using System;
using System.IO;
using Xunit;

namespace NorneRo
{
    public class OpenPatientTests
    {
        [Fact]
        public void DecodesBrowserLinkAndAsksWorkstationForPatient()
        {
            var output = new StringWriter();
            Console.SetOut(output);

            Assert.Throws<PlatformNotSupportedException>(() =>
                new NorveFenWelchAllynURI().OpenPatient(new[] { "welchallyn://Personal%3D19%2F123%26TestType%3DSpiro/" }));

            // %2F decodes to the slash in 19/123, and exact equality means no other stub call
            // wrote a line.
            Assert.Equal("PatientExists 19/123" + Environment.NewLine, output.ToString());
        }
    }
}

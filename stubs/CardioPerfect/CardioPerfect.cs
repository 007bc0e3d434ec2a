// Stand-in for the COM interop of the Welch Allyn CardioPerfect workstation (CCMDW, CcBase),
// a Windows host program that is not rebuilt here. Only the members that NorneRo calls:
// patients are kept in memory by Number, and each call writes one line to the console.
using System;
using System.Collections.Generic;

namespace CcBase
{
    public enum Gender { Female, Male, Unknown }

    public enum TestType { Spirometry, Holter, ECG }
}

namespace CCMDW
{
    public delegate void _ApplicationEvents_OnNewPatientEventHandler();

    public class PatientClass
    {
        public string Number, Last, First, Middle, Street, City, ZipCode, State, Phone1;
        public CcBase.Gender Gender;
        public DateTime Birthdate;
    }

    public class MDWClass
    {
        private readonly Dictionary<string, PatientClass> patients = new Dictionary<string, PatientClass>();

        public object Patient { get; private set; }

        public bool PatientExists(string number)
        {
            Console.WriteLine("PatientExists " + number);
            return patients.ContainsKey(number);
        }

        public void SelectPatient(string number)
        {
            Console.WriteLine("SelectPatient " + number);
            Patient = patients.GetValueOrDefault(number);
        }

        public void AddPatient(PatientClass patient)
        {
            Console.WriteLine("AddPatient " + patient.Number);
            patients[patient.Number] = patient;
        }

        public void BringToFront()
        {
            Console.WriteLine("BringToFront");
        }

        public void LoadModule(CcBase.TestType testType)
        {
            Console.WriteLine("LoadModule " + testType);
        }
    }
}

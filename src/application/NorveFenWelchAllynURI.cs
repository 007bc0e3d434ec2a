using CCMDW;
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Web;
using CcBase;

namespace NorneRo
{
    public class NorveFenWelchAllynURI
    {
        private MDWClass MDW = null;
        private _ApplicationEvents_OnNewPatientEventHandler OnNewPatientDelegate;

        public void OpenPatient(string[] args)
        {
            string Personal = "";
            string Firstname = "";
            string Lastname = "";
            string Middle = "";
            string Sex = "";
            string Birthdate = "";
            string Address = "";
            string City = "";
            string ZipCode = "";
            string State = "";
            string Phone = "";
            string TestType = "";

            MDW = new MDWClass();

            string urlparam = args[0].Substring("welchallyn://".Length);
            urlparam = urlparam.Trim('/');
            urlparam = HttpUtility.UrlDecode(urlparam);

            string[] query = urlparam.Split('&');

            foreach (string q in query)
            {
                string[] p = q.Split('=');

                // Keys match case-sensitively, unknown keys are ignored, a repeated key keeps its
                // last value, and an absent key leaves its field as an empty string.
                if (p[0] == "Personal") Personal = p[1];
                if (p[0] == "Firstname") Firstname = p[1];
                if (p[0] == "Lastname") Lastname = p[1];
                if (p[0] == "Middle") Middle = p[1];
                if (p[0] == "Sex") Sex = p[1];
                if (p[0] == "Birthdate") Birthdate = p[1];
                if (p[0] == "Address") Address = p[1];
                if (p[0] == "City") City = p[1];
                if (p[0] == "ZipCode") ZipCode = p[1];
                if (p[0] == "State") State = p[1];
                if (p[0] == "Phone") Phone = p[1];
                if (p[0] == "TestType") TestType = p[1];
            }

            PatientClass patient;

            // An existing record is selected and its COM Patient object is wrapped as PatientClass
            // so its properties can be set; otherwise a new PatientClass is wrapped.
            if (MDW.PatientExists(Personal))
            {
                MDW.SelectPatient(Personal);
                patient = (PatientClass)Marshal.CreateWrapperOfType(MDW.Patient, typeof(PatientClass));
            }
            else
            {
                patient = (PatientClass)Marshal.CreateWrapperOfType(new PatientClass(), typeof(PatientClass));
            }

            patient.Number = Personal;
            patient.Last = Lastname;
            patient.First = Firstname;
            patient.Middle = Middle;
            patient.Street = Address;
            patient.City = City;
            patient.ZipCode = ZipCode;
            patient.State = State;
            patient.Phone1 = Phone;

            // Only an exact uppercase F or M sets a gender; anything else, including an empty
            // value, becomes Unknown.
            if (Sex == "F") patient.Gender = Gender.Female;
            else if (Sex == "M") patient.Gender = Gender.Male;
            else patient.Gender = Gender.Unknown;

            // Parsing uses the invariant culture, so 1980-05-17 or 05/17/1980 both parse; an empty
            // or unparsable value leaves Birthdate unchanged.
            if (Birthdate != "" && DateTime.TryParse(Birthdate, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime BirthdateValue))
                patient.Birthdate = BirthdateValue;

            try
            {
                MDW.AddPatient(patient);

                MDW.SelectPatient(Personal);

                MDW.BringToFront();

                // A TestType other than Spiro, Holter or ECG loads no module.
                switch (TestType)
                {
                    case "Spiro":
                        MDW.LoadModule(CcBase.TestType.Spirometry);
                        break;
                    case "Holter":
                        MDW.LoadModule(CcBase.TestType.Holter);
                        break;
                    case "ECG":
                        MDW.LoadModule(CcBase.TestType.ECG);
                        break;
                }
            }
            catch (Exception e)
            {
                // An exception from any call in the try block is written to the console, and the
                // method then returns normally.
                Console.Write(e.Message);
            }
        }
    }
}

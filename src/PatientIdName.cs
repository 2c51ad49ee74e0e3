namespace vision_csharp_prj
{
    /// <summary>
    /// A patient's server id with the one-line text shown in the patients combo.
    /// </summary>
    public class PatientIdName
    {
        public ulong id;
        public string info_patient;

        public PatientIdName(ulong _id, string _info_patient)
        {
            this.id = _id;
            this.info_patient = _info_patient;
        }
    }
}

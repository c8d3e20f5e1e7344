namespace DataVectorInterfaces
{
    /// <summary>
    /// One signature of a curve: the file signed, what the signature means, and its status.
    /// </summary>
    public class SignatureInfo
    {
        private string m_Filename;
        private string m_Meaning;
        private int m_Status;

        public string Filename
        {
            get { return m_Filename; }
            set { m_Filename = value; }
        }

        public string Meaning
        {
            get { return m_Meaning; }
            set { m_Meaning = value; }
        }

        public int Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
    }
}

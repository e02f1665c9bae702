namespace Cylarel.Chart.Demo.Properties
{
    public class Settings : System.Configuration.ApplicationSettingsBase
    {
        static object m_SyncObject = new object();
        static Settings m_Value;
        public static Settings Value
        {
            get
            {
                if (m_Value == null)
                {
                    System.Threading.Monitor.Enter(m_SyncObject);
                    try
                    {
                        if (m_Value == null)
                        {
                            m_Value = new Settings();
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(m_SyncObject);
                    }
                }
                return m_Value;
            }
        }
    }
}

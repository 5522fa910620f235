/*
 * Supplies the prefix for settings file names: the ClickOnce data directory when the application
 * is network-deployed, otherwise empty, so the bare name resolves against the current directory.
 */
using System.Deployment.Application;

namespace Start_Project
{
    public static class DataPath
    {
        public static string Path
        {
            get
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    return ApplicationDeployment.CurrentDeployment.DataDirectory + @"\";
                }
                else
                {
                    return "";                
                }
            }
        }
    }
}

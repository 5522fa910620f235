/*
 * Stand-in for ClickOnce (System.Deployment.Application), which Mono lacks: a program run here is
 * never network-deployed, so it keeps its data beside its working folder.
 */
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application is not network deployed."); }
        }

        public string DataDirectory
        {
            get { return null; }
        }
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }
}

// Stand-in for the ClickOnce API of System.Deployment (namespace System.Deployment.Application),
// which Mono ships empty. This program is never installed by ClickOnce here, and the stand-in
// says so.
using System;

namespace System.Deployment.Application
{
    /// <summary>
    /// The ClickOnce deployment of the running program. There is none: IsNetworkDeployed is false
    /// and CurrentDeployment throws InvalidDeploymentException, as for any program not installed
    /// by ClickOnce, so no instance ever exists.
    /// </summary>
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw NotDeployed(); }
        }

        public Version CurrentVersion
        {
            get { throw NotDeployed(); }
        }

        public UpdateCheckInfo CheckForDetailedUpdate()
        {
            throw NotDeployed();
        }

        public bool Update()
        {
            throw NotDeployed();
        }

        private static InvalidDeploymentException NotDeployed()
        {
            return new InvalidDeploymentException("The program was not installed by ClickOnce.");
        }
    }

    /// <summary>
    /// The answer of an update check, which only a ClickOnce deployment gives.
    /// </summary>
    public class UpdateCheckInfo
    {
        private UpdateCheckInfo()
        {
        }

        public bool UpdateAvailable { get; private set; }

        public bool IsUpdateRequired { get; private set; }

        public Version MinimumRequiredVersion { get; private set; }
    }

    public class DeploymentDownloadException : SystemException
    {
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string aMessage)
            : base(aMessage)
        {
        }
    }
}

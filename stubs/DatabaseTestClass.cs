// Stand-in for Visual Studio's database-testing service
// (Microsoft.VisualStudio.TeamSystem.Data.UnitTesting), which cannot be had here.
// The project holds no database project and no data generation plan, so there is
// nothing to deploy or generate: both calls do nothing.
namespace Microsoft.VisualStudio.TeamSystem.Data.UnitTesting
{
    public class DatabaseTestClass
    {
        public static readonly DatabaseTestService TestService = new DatabaseTestService();
    }

    public class DatabaseTestService
    {
        public void DeployDatabaseProject() { }

        public void GenerateData() { }
    }
}

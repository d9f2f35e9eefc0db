using com.solletra.project.module.utility;
using Microsoft.VisualStudio.TeamSystem.Data.UnitTesting;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.solletra.project.module.utility
{
    /// <summary>
    /// This class contains static methods that are called by the Visual Studio Testing Framework
    /// to initialize and cleanup the test assembly.  See the following MSDN topics.  The 
    /// project is set to generate C# XML comments into an XML file.
    /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/vsent7/html/vxoriAssemblyInitializeAttributeTopic.asp
    /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/vsent7/html/vxoriAssemblyCleanupAttributeTopic.asp
    /// </summary>
    [TestClass]
    public class DatabaseSetup
    {
        /// <summary>
        /// This runs once before any test in the assembly. The database project is deployed before
        /// data generation, so the data is generated into the deployed schema.
        /// </summary>
        [AssemblyInitialize]
        public static void IntializeAssembly(TestContext ctx)
        {
            DatabaseTestClass.TestService.DeployDatabaseProject();
            DatabaseTestClass.TestService.GenerateData();
        }
    }
}

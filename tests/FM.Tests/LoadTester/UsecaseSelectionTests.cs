using System.IO;
using System.Linq;
using FM.LoadTester;
using Xunit;

namespace FM.Tests.LoadTester
{
    // The input file names the use cases to run; the runner selects each by the name the registry gives it,
    // in the container the program's start builds.
    [Collection("ObjectFactory")]
    public class UsecaseSelectionTests
    {
        [Fact]
        public void Each_name_an_input_line_may_hold_selects_the_use_case_of_that_name()
        {
            var runner = new UsecaseRunner(LoadTesterBootstrapper.Bootstrap());

            foreach (var name in new[]
                     {
                         "StartInbox", "OpenPatientAndRenewPrescriptions", "LesVarslinger", "OpenPatientAndCreatePrescription",
                         "OpenPatient", "RenewWithChange", "SearchMedicine", "AddPrescription", "DeletePrescription", "RenewWithoutChange"
                     })
            {
                Assert.Equal(name, runner.GetUsecase(name).UsecaseName);
            }
        }

        [Fact]
        public void Comment_lines_are_skipped_and_a_name_of_no_use_case_gives_no_runs()
        {
            var runner = new UsecaseRunner(LoadTesterBootstrapper.Bootstrap());
            var input = Path.GetTempFileName();
            File.WriteAllLines(input, new[] { "# SearchMedicine;5", "", "NoSuchUseCase;3" });

            Assert.Empty(runner.RunUsecases(input).ToList());
            File.Delete(input);
        }
    }
}

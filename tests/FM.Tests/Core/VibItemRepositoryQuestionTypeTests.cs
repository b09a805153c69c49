namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Core.Businesslogic;
    using FM.Core.Repositories;
    using FM.Core.Repositories.Impl;

    using Xunit;

    /// <summary>
    /// A stored question's type is read back as the question type made in memory (ToQuestionType, with the code
    /// system), so that the M25 handling and the multidose answers find a loaded question equal to a new one of the
    /// same type (CodedValue equality compares V and S).
    /// </summary>
    public class VibItemRepositoryQuestionTypeTests
    {
        [Fact]
        public void AStoredQuestionTypeLoadsEqualToTheSameTypeMadeInMemory()
        {
            var repository = (VibItemRepository)FormatterServices.GetUninitializedObject(typeof(VibItemRepository));
            var load = typeof(VibItemRepository).GetMethod("LoadPrescriptionQuestions", BindingFlags.Instance | BindingFlags.NonPublic);
            var stored = Activator.CreateInstance(load.GetParameters()[0].ParameterType);
            stored.GetType().GetMethod("Add").Invoke(stored, new object[] { new PrescriptionQuestionEntity { Id = Guid.NewGuid(), Type = CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V } });

            var loaded = ((IList<PrescriptionQuestion>)load.Invoke(repository, new object[] { stored, false, Guid.NewGuid(), false })).Single();

            Assert.True(loaded.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.ToQuestionType());
        }
    }
}

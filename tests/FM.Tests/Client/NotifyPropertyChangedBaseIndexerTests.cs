using VALMEBEX.Client.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// A model built on NotifyPropertyChangedBase may carry an indexer (as models with validation
    /// errors by name do) and still be created.
    /// </summary>
    public class NotifyPropertyChangedBaseIndexerTests
    {
        private class ModelWithIndexer : NotifyPropertyChangedBase<ModelWithIndexer>
        {
            public string Name { get; set; }

            public string this[string column] => column == nameof(Name) && string.IsNullOrEmpty(Name) ? "required" : null;
        }

        [Fact]
        public void A_model_with_an_indexer_can_be_created_and_lists_its_properties()
        {
            var model = new ModelWithIndexer { Name = "x" };

            Assert.Contains(nameof(ModelWithIndexer.Name), model.ModelPropertyNames);
        }
    }
}

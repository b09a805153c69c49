// The program's classes share process-wide state (ObjectFactory's container, the service locator, the texts,
// Console): the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

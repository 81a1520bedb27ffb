using Xunit;

// The engine and the stand-ins hold static state (the stand-in phone among it): no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The tests open WinForms windows, share Mono's registry and one PostgreSQL database: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

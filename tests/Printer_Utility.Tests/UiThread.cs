using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("Printer_Utility.Tests.UiThread", "Printer_Utility.Tests")]
[assembly: Printer_Utility.Tests.UiThread.CollectGarbage]

namespace Printer_Utility.Tests
{
    /// <summary>
    /// Runs every test of this assembly on one STA thread with a message loop that lives for the
    /// whole run, as the program has one UI thread: Mono's Windows Forms and libgdiplus are not
    /// safe with two threads that create or paint controls, and Mono's
    /// WindowsFormsSynchronizationContext posts every BackgroundWorker's completion to the first
    /// thread that made a control (a thread that has ended never runs it). A plain [Fact] that
    /// builds forms and pumps with Application.DoEvents needs nothing more.
    /// </summary>
    public class UiThread : XunitTestFramework
    {
        static Control ui;

        public UiThread(IMessageSink sink) : base(sink)
        {
        }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName)
        {
            return new Executor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);
        }

        /// <summary>
        /// Before each test, on the UI thread, finalizes what the tests before it dropped: Mono's
        /// finalizer thread frees fonts, font families and other GDI+ objects through libgdiplus,
        /// which crashes (in pango) when that meets a paint or a DrawString on the UI thread. With
        /// the test host's large nursery (MONO_GC_PARAMS in the run settings) a test rarely
        /// collects on its own.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly)]
        public sealed class CollectGarbageAttribute : BeforeAfterTestAttribute
        {
            public override void Before(MethodInfo methodUnderTest)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>Starts the UI thread and its message loop once.</summary>
        static Control Start()
        {
            if (ui == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    ui = new Control();
                    ui.CreateControl();
                    ready.Set();
                    Application.Run();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            return ui;
        }

        /// <summary>Posts to the UI thread's message loop.</summary>
        sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                ui.BeginInvoke(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName name, ISourceInformationProvider info, IMessageSink sink) : base(name, info, sink)
            {
            }

            protected override async void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink sink, ITestFrameworkExecutionOptions options)
            {
                using (Runner runner = new Runner(TestAssembly, testCases, DiagnosticMessageSink, sink, options))
                    await runner.RunAsync();
            }
        }

        /// <summary>
        /// Runs each collection (they run one after another) on the UI thread; xunit's awaits
        /// come back to it through UiContext.
        /// </summary>
        class Runner : XunitTestAssemblyRunner
        {
            public Runner(ITestAssembly assembly, IEnumerable<IXunitTestCase> testCases, IMessageSink diagnostics, IMessageSink sink, ITestFrameworkExecutionOptions options)
                : base(assembly, testCases, diagnostics, sink, options)
            {
            }

            protected override Task<RunSummary> RunTestCollectionAsync(IMessageBus bus, ITestCollection collection, IEnumerable<IXunitTestCase> testCases, CancellationTokenSource cancel)
            {
                TaskCompletionSource<RunSummary> done = new TaskCompletionSource<RunSummary>();
                Start().BeginInvoke(new Action(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new UiContext());
                    base.RunTestCollectionAsync(bus, collection, testCases, cancel).ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                            done.SetException(t.Exception.InnerExceptions);
                        else
                            done.SetResult(t.Result);
                    }, TaskContinuationOptions.ExecuteSynchronously);
                }));
                return done.Task;
            }
        }
    }
}

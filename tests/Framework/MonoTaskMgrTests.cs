/*
 * Checks the shared task manager's queues by feeding dealFrame rising times. Tasks with no delay
 * run on the next pass, including ones added by a running task. Next-frame tasks wait for the
 * following pass, and delayed ones run once enough time has passed. A throwing task does not stop
 * the rest of its pass, and tasks added from other threads all run on the next pass. The step
 * counter tests check that the all-done delegate runs exactly once, is dropped on reset, and runs
 * at once when registered after the last step.
 */
using GarvaFen;
using Xunit;

namespace Tests.Framework
{
    // The task manager is one instance for the program, so these tests run one at a time.
    [Collection("ALMonoTaskMgr")]
    public class MonoTaskMgrTests
    {
        /// <summary>
        /// Shared by every test of the class, so the times handed to the manager never go back.
        /// </summary>
        private static float _g_fTime = 1000f;

        // Frames of the manager, each later than the last one of any earlier test
        private static void _frame(float _step = 0.01f)
        {
            _g_fTime += _step;
            ALMonoTaskMgr.instance.dealFrame(_g_fTime);
        }

        [Fact]
        public void TasksRunThisFrameNextFrameAndAfterTheirDelayInOrder()
        {
            List<string> log = new List<string>();
            _frame();
            // Delays count in the times handed to dealFrame. After the adding frame the steps are
            // 0.01, 0.01, 0.1, 0.15 and 0.3, so 0.12 is short of 0.2, 0.27 passes it and 0.57
            // passes 0.5.
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => log.Add("late")), 0.5f);
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => log.Add("early")), 0.2f);
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
            {
                log.Add("now");
                // Added while the pass runs: this frame and the next
                ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => log.Add("next")));
                // With no delay, a task added mid-pass still runs in this same pass, right after
                // "now".
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => log.Add("now2")));
            }));

            _frame();
            Assert.Equal(new[] { "now", "now2" }, log);
            _frame();
            Assert.Equal(new[] { "now", "now2", "next" }, log);
            // At 0.12 since the adding frame neither delay is reached, so the log stays at three
            // entries.
            _frame(0.1f);
            Assert.Equal(3, log.Count);
            _frame(0.15f);
            Assert.Equal(new[] { "now", "now2", "next", "early" }, log);
            _frame(0.3f);
            Assert.Equal(new[] { "now", "now2", "next", "early", "late" }, log);
        }

        [Fact]
        public void NextFrameTaskAddedDuringAPassWaitsOneFrame()
        {
            int count = 0;
            // The task queues itself again as a next-frame task on each run, so one count per
            // frame shows that a next-frame task added during a pass waits for the next pass.
            RepeatTask task = new RepeatTask(() => count++);
            ALMonoTaskMgr.instance.addNextFrameTask(task);
            _frame();
            Assert.Equal(1, count);
            _frame();
            Assert.Equal(2, count);
            task.stop = true;
            _frame();
            // The run queued before stop was set still happens, giving 3; after it nothing is
            // queued again.
            _frame();
            Assert.Equal(3, count);
        }

        [Fact]
        public void AFailingTaskDoesNotStopTheOthersOfItsPass()
        {
            List<string> log = new List<string>();
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => throw new InvalidOperationException("task fault")));
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => log.Add("after")));
            _frame();
            Assert.Equal(new[] { "after" }, log);
        }

        [Fact]
        public void TasksAddedFromAnotherThreadRunOnTheNextPass()
        {
            int count = 0;
            Thread[] threads = new Thread[4];
            for (int i = 0; i < threads.Length; i++)
            {
                threads[i] = new Thread(() =>
                {
                    // count++ runs later on the test thread inside dealFrame, so only the adding
                    // is concurrent: 4 threads times 100 tasks gives 400.
                    for (int j = 0; j < 100; j++)
                        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => count++));
                });
                threads[i].Start();
            }
            foreach (Thread t in threads)
                t.Join();
            _frame();
            Assert.Equal(400, count);
        }

        /// <summary>
        /// A task that queues itself for the next frame after each run until stop is set.
        /// </summary>
        private class RepeatTask : _IALBaseMonoTask
        {
            private System.Action _m_aAction;
            public bool stop;
            public RepeatTask(System.Action _action) { _m_aAction = _action; }
            public void deal()
            {
                _m_aAction();
                if (!stop)
                    ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
        }
    }

    public class StepCounterTests
    {
        [Fact]
        public void AllDoneDelegateRunsOnceWhenTheLastStepIsCounted()
        {
            ALStepCounter counter = new ALStepCounter();
            int done = 0;
            // Reset comes before the total is set. The delegate fires on the second of two steps,
            // and a third step does not call it again.
            counter.resetStepInfo();
            counter.chgTotalStepCount(2);
            counter.regAllDoneDelegate(() => done++);
            counter.addDoneStepCount();
            Assert.Equal(0, done);
            counter.addDoneStepCount();
            Assert.Equal(1, done);
            counter.addDoneStepCount();
            Assert.Equal(1, done);
        }

        [Fact]
        public void ResetDropsTheDelegateSoALateStepCallsNothing()
        {
            ALStepCounter counter = new ALStepCounter();
            int done = 0;
            counter.chgTotalStepCount(1);
            counter.regAllDoneDelegate(() => done++);
            // Resetting after registration drops the delegate, so the later step reaches nothing.
            counter.resetStepInfo();
            counter.addDoneStepCount();
            Assert.Equal(0, done);
        }

        [Fact]
        public void DelegateRegisteredAfterAllStepsRunsAtOnce()
        {
            ALStepCounter counter = new ALStepCounter();
            int done = 0;
            counter.chgTotalStepCount(1);
            counter.addDoneStepCount();
            // The single step is already done, so registering runs the delegate straight away.
            counter.regAllDoneDelegate(() => done++);
            Assert.Equal(1, done);
        }
    }
}

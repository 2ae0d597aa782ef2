/*
 * Runs end-to-end NUnit tests of Form1 against an external Python process that opens COM4 and
 * prints one line per frame it receives. The process starts once per fixture, and a handler on its
 * output thread pushes each line into a blocking queue. The test thread takes from that queue with
 * timeouts, so frames are checked in arrival order. Each test gets a freshly shown form and
 * reaches its private buttons, workers, timers and scene methods by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using NUnit.Framework;

namespace Light_Controller_2.Tests
{
    // Drives the shown form through its buttons; the board stand-in on COM4 is the device and each
    // line it prints is a frame. Run from the test's bin folder, where the songs are.
    [TestFixture]
    public class Form1Tests
    {
        private const string All_On = "11111111 11111111";
        private const string All_Off = "00000000 00000000";
        /// <summary>
        /// The two patterns share no 1 and together cover every position: 11001100 OR 00110011 and
        /// 11111001 OR 00000110 both give all ones.
        /// </summary>
        private const string Whites_Alone = "11001100 11111001";
        private const string Colours_Alone = "00110011 00000110";

        /// <summary>
        /// Filled on the process's output-reading thread and taken on the test thread;
        /// BlockingCollection makes that handoff thread-safe.
        /// </summary>
        private readonly BlockingCollection<string> frames = new BlockingCollection<string>();
        private Process board;
        private Form1 form;

        [TestFixtureSetUp]
        public void Start_Board()
        {
            // The relative script path resolves from the working directory, python3 must be on
            // PATH, and the port name is passed as the script's argument.
            ProcessStartInfo start = new ProcessStartInfo("python3", "../../stubs/light_board.py COM4");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            board = Process.Start(start);
            // Attached before BeginOutputReadLine so the first line is not missed; a null Data
            // marks the end of the stream and is skipped.
            board.OutputDataReceived += (sender, e) => { if (e.Data != null) frames.Add(e.Data); };
            board.BeginOutputReadLine();
            // Waiting for the ready line here keeps process start-up out of every test's frame
            // timeout.
            Assert.AreEqual("board ready on COM4", Next_Frame());
        }

        [TestFixtureTearDown]
        public void Stop_Board()
        {
            board.Kill();
        }

        [SetUp]
        public void Show_Form()
        {
            form = new Form1();
            form.Show();
        }

        // Mono's SerialPort is not disposed with the form, so the port is closed by its button; a
        // worker still running ends at its next send.
        [TearDown]
        public void Close_Form()
        {
            Click("Close_Serial");
            form.Close();
            form.Dispose();
            string frame;
            // Discards frames until 500 ms pass with none, so late frames a worker sends while
            // ending are not read by the next test.
            while (frames.TryTake(out frame, 500))
            {
            }
        }

        private T Get<T>(string field)
        {
            // The name must match a private instance field: a wrong name makes GetField return
            // null and this throws, and T must match the field's type.
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Call(string method, params object[] arguments)
        {
            // Arguments must match the method's parameters in count and type; an exception inside
            // it surfaces wrapped in TargetInvocationException.
            typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
        }

        private void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        private string Next_Frame()
        {
            string frame;
            // Fails the test if no frame arrives within eight seconds; a frame that does arrive is
            // removed from the queue.
            Assert.IsTrue(frames.TryTake(out frame, 8000), "no frame reached the board");
            return frame;
        }

        private void Assert_No_Frame()
        {
            string frame;
            // Three hundred milliseconds of silence counts as no frame; a later one is drained in
            // teardown.
            Assert.IsFalse(frames.TryTake(out frame, 300), "unexpected frame " + frame);
        }

        // The worker's end is posted to the form's message loop, so it is pumped while waiting.
        private void Wait_Until_Ended(string worker)
        {
            DateTime limit = DateTime.Now.AddSeconds(20);
            while (Get<BackgroundWorker>(worker).IsBusy == true && DateTime.Now < limit)
            {
                // Without pumping, IsBusy would stay true and the loop would run to the 20-second
                // limit.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.IsFalse(Get<BackgroundWorker>(worker).IsBusy, worker + " did not end");
        }

        [Test]
        public void Open_Serial_Twice_Close_Serial_And_Open_Again()
        {
            Click("Open_Serial");
            Click("Open_Serial");
            Assert.IsTrue(Get<SerialPort>("serialPort1").IsOpen);

            Click("Close_Serial");
            Assert.IsFalse(Get<SerialPort>("serialPort1").IsOpen);

            Click("Open_Serial");
            // Passing true sends the scene at once; the staged test shows that false sends
            // nothing.
            Call("All_OFF", true);
            Assert.AreEqual(All_Off, Next_Frame());
        }

        [Test]
        public void All_On_And_All_Off_Each_Clicked_First_Send_One_Frame()
        {
            Click("All_ON_Button");
            Assert.AreEqual(All_On, Next_Frame());
            // The port is closed again, so All OFF must open it itself, as All ON did at the
            // start.
            Click("Close_Serial");

            Click("All_OFF_Button");
            Assert.AreEqual(All_Off, Next_Frame());
            Assert_No_Frame();
        }

        // A worker sends its scenes while All ON is clicked: each frame goes out whole, and no send
        // fails.
        [Test]
        public void All_On_Clicked_While_A_Worker_Sends_Goes_Out_In_Whole_Frames()
        {
            Click("Open_Serial");
            Thread worker = new Thread(() =>
            {
                for (int repeat = 0; repeat < 300; ++repeat)
                {
                    // Called off the form's thread, so sends from this thread and from the clicks
                    // interleave on one port.
                    Call("All_OFF", true);
                }
            });
            worker.Start();
            for (int repeat = 0; repeat < 300; ++repeat)
            {
                Click("All_ON_Button");
            }
            worker.Join();

            // 300 frames from each side make 600; a frame mixing bytes of both would match neither
            // string.
            for (int repeat = 0; repeat < 600; ++repeat)
            {
                string frame = Next_Frame();
                Assert.IsTrue(frame == All_On || frame == All_Off, "torn frame " + frame);
            }
        }

        [Test]
        public void Run_Patterns_Starts_With_All_On_All_Off_And_The_Small_Bush_Chase()
        {
            Click("Run_Patterns");
            Assert.AreEqual(All_On, Next_Frame());
            Assert.AreEqual(All_Off, Next_Frame());
            // The chase lights one position at a time, here the fourth and then the seventh of the
            // first group.
            Assert.AreEqual("00010000 00000000", Next_Frame());
            Assert.AreEqual("00000010 00000000", Next_Frame());
        }

        [Test]
        public void Staged_Scenes_Send_One_Frame_On_The_Last_Call()
        {
            Click("Open_Serial");
            // With false the scene is only staged; a staged all-off followed by whites on with
            // true gives one frame of whites alone.
            Call("All_OFF", false);
            Assert_No_Frame();
            Call("All_Whites_ON", true);
            Assert.AreEqual(Whites_Alone, Next_Frame());

            Call("All_ON", false);
            Assert_No_Frame();
            // Starting from a staged all-on, these arguments must yield exactly two frames, whites
            // alone then colours alone.
            Call("Color_To_White", 10, 1);
            Assert.AreEqual(Whites_Alone, Next_Frame());
            Assert.AreEqual(Colours_Alone, Next_Frame());
            Assert_No_Frame();
        }

        [Test]
        public void Random_Lights_Lights_Exactly_That_Many_Groups_A_Frame()
        {
            Click("All_ON_Button");
            Assert.AreEqual(All_On, Next_Frame());

            Call("Random_Lights", 1, 20, 3);
            for (int repeat = 0; repeat < 20; ++repeat)
            {
                // Counts the 1s: "10100000 00000001" splits into four pieces, giving 3.
                Assert.AreEqual(3, Next_Frame().Split('1').Length - 1);
            }
            Assert_No_Frame();
        }

        [Test]
        public void Song_Button_Plays_The_Song_And_Its_Pattern_Until_Stop()
        {
            AxWindowsMediaPlayer player = Get<AxWindowsMediaPlayer>("axWindowsMediaPlayer1");
            Click("Wizards_In_Winter");
            // The URL is a bare file name, so it resolves from the working directory.
            Assert.AreEqual("Wizards In Winter.wav", player.URL);
            Assert.AreEqual("Playing", player.status);
            Assert.IsTrue(Get<BackgroundWorker>("WIW").IsBusy);
            // Takes the pattern's first frame, showing the worker has started sending.
            Next_Frame();

            // The pattern of Wizards In Winter has no all-on frame: Stop sends one, and the
            // worker one more as it ends, after the frames of the step it was in.
            Click("Stop_Show");
            Assert.AreEqual("Stopped", player.status);
            Wait_Until_Ended("WIW");
            List<string> sent = new List<string>();
            string frame;
            while (frames.TryTake(out frame, 500))
            {
                sent.Add(frame);
            }
            Assert.AreEqual(2, sent.FindAll(each => each == All_On).Count);
            Assert.AreEqual(All_On, sent[sent.Count - 1]);
        }

        [Test]
        public void Run_Show_Chains_The_Four_Songs_Until_Stop()
        {
            // Each row gives the timer that fires, the timer it must enable next, the worker it
            // must start and the song name shown.
            string[,] chain =
            {
                { "WIW_Timer", "Let_It_Snow_Timer", "LIS", "Let It Snow" },
                { "Let_It_Snow_Timer", "Here_Comes_Santa_Clause_Timer", "HCSC", "Here Comes Santa Clause" },
                { "Here_Comes_Santa_Clause_Timer", "Jingle_Bells_Remix_Timer", "JBR", "Jingle Bells Remix" },
                { "Jingle_Bells_Remix_Timer", "WIW_Timer", "WIW", "Wizards In Winter" },
            };
            Click("Run_Show");
            Assert.AreEqual("Wizards In Winter", Get<TextBox>("textBox1").Text);
            Assert.IsFalse(Get<Button>("Run_Show").Enabled);
            Assert.IsTrue(Get<BackgroundWorker>("WIW").IsBusy);

            for (int link = 0; link < 4; ++link)
            {
                Assert.IsTrue(Get<System.Windows.Forms.Timer>(chain[link, 0]).Enabled);
                // The tick handler is called directly instead of waiting for the timer's interval.
                Call(chain[link, 0] + "_Tick", null, EventArgs.Empty);
                Assert.IsFalse(Get<System.Windows.Forms.Timer>(chain[link, 0]).Enabled);
                Assert.IsTrue(Get<System.Windows.Forms.Timer>(chain[link, 1]).Enabled);
                Assert.IsTrue(Get<BackgroundWorker>(chain[link, 2]).IsBusy);
                Assert.AreEqual(chain[link, 3], Get<TextBox>("textBox1").Text);
            }

            Click("Stop_Show");
            Assert.IsTrue(Get<Button>("Run_Show").Enabled);
            for (int link = 0; link < 4; ++link)
            {
                Assert.IsFalse(Get<System.Windows.Forms.Timer>(chain[link, 0]).Enabled);
                // Every worker started along the chain must end after Stop.
                Wait_Until_Ended(chain[link, 2]);
            }
        }

        [Test]
        public void Now_Playing_Shows_The_Wait_Once_The_Song_Has_Ended()
        {
            Click("Run_Show");
            Call("Now_Playing_Reset_Tick", null, EventArgs.Empty);
            Assert.AreEqual("Wizards In Winter", Get<TextBox>("textBox1").Text);

            // The placeholder song lasts one second.
            Thread.Sleep(1500);
            // Past the song's end, the text changes to the wait message.
            Call("Now_Playing_Reset_Tick", null, EventArgs.Empty);
            Assert.AreEqual("Next song will start soon.", Get<TextBox>("textBox1").Text);
            // Stopped so the show's timers and worker do not run into teardown.
            Click("Stop_Show");
        }
    }
}

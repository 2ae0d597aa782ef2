/*
 * Drives sixteen light groups over a serial port from a Windows Forms panel, in step with songs
 * played by an embedded media player. Each group is one bit in a two-byte state; the scene methods
 * set or clear bits and, when asked, write both bytes out as one frame. Chase, random and song
 * patterns build timed sequences from those scenes and run on BackgroundWorker threads, so their
 * Thread.Sleep calls pause the worker, not the UI. The buttons, four chained five-minute show
 * timers and the workers all share the state under one lock. The play, pattern and All ON/OFF
 * buttons click Open Serial first so the port is open before their first frame.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using System.IO.Ports;

namespace Light_Controller_2
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Builds the controls, the five workers, the timers and the port settings (COM4, 2400
            // baud) and wires their handlers; every handler below depends on it having run.
            InitializeComponent();
        }

        //Buttons and Threads
        private void Open_Serial_Click(object sender, EventArgs e)
        {
            // Every sending button clicks this first, so a click on an open port does nothing.
            if (serialPort1.IsOpen == false)
            {
                // Open throws if the port can't be opened, and the exception leaves through
                // PerformClick to the caller, so the caller's sending step never runs.
                serialPort1.Open();
            }
        }

        private void Close_Serial_Click(object sender, EventArgs e)
        {
            // Closing doesn't stop the workers or the show timers; any send after this needs the
            // port open again.
            serialPort1.Close();
        }

        private void Run_Patterns_Click(object sender, EventArgs e)
        {
            // Opens the port before the worker's first frame, which it sends at once.
            Open_Serial.PerformClick();

            // A second click while the loop runs does nothing; Stop cancels only the song workers,
            // so once started the loop keeps running.
            if (!Run_Patterns_Thread.IsBusy)
            {
                Run_Patterns_Thread.RunWorkerAsync();
            }
        }

        //  Light Commands
        //  Light State
        // Bank 1 and bank 2; a set bit is a lit group.
        private byte[] light_state = new byte[2];
        /// <summary>
        /// Used only inside Random_Lights while light_lock is held, so two workers never call it at
        /// once.
        /// </summary>
        private Random random = new Random();
        // The UI and the workers share the state: each change, each send, All_ON, All_OFF and
        // each random frame hold this lock, so no frame is torn and no two writes cross.
        private object light_lock = new object();

        /// <summary>
        /// Bank is 1 or 2 and picks light_state[bank - 1]; bank 0 gives index -1 and throws. Bit is
        /// a one-bit mask, and the byte cast drops anything above the low eight bits.
        /// </summary>
        private void Bit_ON(ushort bank, uint bit)
        {
            lock (light_lock)
            {
                // With bank 1 at 0x05, turning on bit 0x08 gives 0x0D; a bit already on stays on.
                light_state[bank - 1] |= (byte)bit;
            }
        }

        private void Bit_OFF(ushort bank, uint bit)
        {
            lock (light_lock)
            {
                // ~bit on the uint 0x04 is 0xFFFFFFFB, which the cast cuts to 0xFB; ANDing a bank
                // at 0x0D with it gives 0x09, clearing only that bit.
                light_state[bank - 1] &= (byte)~bit;
            }
        }

        // The whole state goes out as one frame: bank 1, then bank 2.
        private void send()
        {
            // Holding the lock during the write keeps another thread from changing a byte
            // mid-frame. The port must already be open.
            lock (light_lock)
            {
                serialPort1.Write(light_state, 0, light_state.Length);
            }
        }

        //  Bit Scenes
        private void Big_Bush_ON(bool send_light_state)
        {
            // Bank 1, bit 0x01. Across the sixteen scenes below, each bank and bit pair is
            // different, so together they cover all 16 bits and each touches only its own group.
            ushort bank = 0x01;
            uint bit = 0x01;

            Bit_ON(bank, bit);

            // With false the change is only staged in light_state; callers chain several false
            // calls and let the last one send, so the lights change in one frame.
            if (send_light_state == true)
            {
                send();
            }
        }

        private void Big_Bush_OFF(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x01;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }

        }

        private void Mid_Left_Bush_ON(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x02;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Mid_Left_Bush_OFF(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x02;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Light_Post_ON(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x04;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Light_Post_OFF(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x04;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Deer_ON(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x08;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Deer_OFF(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x08;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Left_Bush_ON(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x10;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Left_Bush_OFF(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x10;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Mid_Right_Bush_ON(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x20;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Mid_Right_Bush_OFF(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x20;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Right_Icicles_ON(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x40;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Right_Icicles_OFF(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x40;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Mid_Icicles_ON(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x80;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Mid_Icicles_OFF(bool send_light_state)
        {
            ushort bank = 0x01;
            uint bit = 0x80;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Left_Pavers_ON(bool send_light_state)
        {
            // Bank 2 groups are the second byte of each frame.
            ushort bank = 0x02;
            uint bit = 0x01;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Left_Pavers_OFF(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x01;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Big_Tree_ON(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x02;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Big_Tree_OFF(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x02;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Right_Bush_ON(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x04;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Right_Bush_OFF(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x04;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Right_3_Trees_ON(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x08;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Right_3_Trees_OFF(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x08;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Left_3_Trees_ON(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x10;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Left_3_Trees_OFF(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x10;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Porch_ON(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x20;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Porch_OFF(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x20;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Left_Icicles_ON(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x40;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Left_Icicles_OFF(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x40;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Right_Pavers_ON(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x80;

            Bit_ON(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void Right_Pavers_OFF(bool send_light_state)
        {
            ushort bank = 0x02;
            uint bit = 0x80;

            Bit_OFF(bank, bit);

            if (send_light_state == true)
            {
                send();
            }
        }
        //  All Scenes
        private void All_ON(bool send_light_state)
        {
            // Each Bit_ON takes the lock again; C# locks are reentrant for the same thread, so
            // this nests without blocking and keeps the sixteen changes and the send as one step
            // no other thread can split.
            lock (light_lock)
            {
                // Order doesn't matter: every call stages with false and only the send at the end
                // writes, so the frame is 0xFF, 0xFF.
                Big_Bush_ON(false);
                Right_Pavers_ON(false);
                Left_Icicles_ON(false);
                Porch_ON(false);
                Left_3_Trees_ON(false);
                Right_3_Trees_ON(false);
                Right_Bush_ON(false);
                Big_Tree_ON(false);
                Left_Pavers_ON(false);
                Mid_Icicles_ON(false);
                Right_Icicles_ON(false);
                Mid_Right_Bush_ON(false);
                Left_Bush_ON(false);
                Deer_ON(false);
                Light_Post_ON(false);
                Mid_Left_Bush_ON(false);

                if (send_light_state == true)
                {
                    send();
                }
            }
        }

        private void All_OFF(bool send_light_state)
        {
            lock (light_lock)
            {
                // Clears all sixteen bits, so the next frame is 0x00, 0x00; song steps and
                // Random_Lights use the staged form to start from dark.
                Big_Bush_OFF(false);
                Right_Pavers_OFF(false);
                Left_Icicles_OFF(false);
                Porch_OFF(false);
                Left_3_Trees_OFF(false);
                Right_3_Trees_OFF(false);
                Right_Bush_OFF(false);
                Big_Tree_OFF(false);
                Left_Pavers_OFF(false);
                Mid_Icicles_OFF(false);
                Right_Icicles_OFF(false);
                Mid_Right_Bush_OFF(false);
                Left_Bush_OFF(false);
                Deer_OFF(false);
                Light_Post_OFF(false);
                Mid_Left_Bush_OFF(false);

                if (send_light_state == true)
                {
                    send();
                }
            }
        }

        private void All_Small_Bushes_OFF(bool send_light_state)
        {
            // Turns off the four small bushes but not Big Bush; each change takes the lock on its
            // own, and one frame goes out at the end if asked.
            Left_Bush_OFF(false);
            Mid_Left_Bush_OFF(false);
            Mid_Right_Bush_OFF(false);
            Right_Bush_OFF(false);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void All_Icicles_ON(bool send_light_state)
        {
            // The three icicle groups: bank 1 bits 0x80 and 0x40, and bank 2 bit 0x40.
            Mid_Icicles_ON(false);
            Right_Icicles_ON(false);
            Left_Icicles_ON(false);

            if (send_light_state == true)
            {
                send();
            }
        }

        private void All_Icicles_OFF(bool send_light_state)
        {
            Mid_Icicles_OFF(false);
            Right_Icicles_OFF(false);
            Left_Icicles_OFF(false);

            if (send_light_state == true)
            {
                send();
            }
        }

        //  Chase Scenes
        private void Left_To_Right_Small_Bushes(short increment, int number_of_repeats)
        {
            // Each repeat takes five sleeps, so (250, 5) runs 25 × 250 ms = 6.25 s. The next bush
            // is staged on and the current one cleared in the same frame, so the lit bush moves
            // with no gap or overlap, ending with all four off. Increment is a short, so it can't
            // exceed 32767 ms.
            while (number_of_repeats > 0)
            {
                Left_Bush_ON(true);
                Thread.Sleep(increment);

                Mid_Left_Bush_ON(false);
                Left_Bush_OFF(true);
                Thread.Sleep(increment);

                Mid_Right_Bush_ON(false);
                Mid_Left_Bush_OFF(true);
                Thread.Sleep(increment);

                Right_Bush_ON(false);
                Mid_Right_Bush_OFF(true);
                Thread.Sleep(increment);

                Right_Bush_OFF(true);
                Thread.Sleep(increment);

                --number_of_repeats;
            }
        }

        private void Clockwise_Right_Side(int increment, int repeats)
        {
            // Four sleeps per repeat: Deer, Big Tree, Big Bush, then none, so (100, 25) takes 10
            // s. Each hand-off stages the next group and sends with the previous one cleared.
            while (repeats > 0)
            {
                Deer_ON(true);
                Thread.Sleep(increment);

                Big_Tree_ON(false);
                Deer_OFF(true);
                Thread.Sleep(increment);

                Big_Bush_ON(false);
                Big_Tree_OFF(true);
                Thread.Sleep(increment);

                // The last frame of each repeat has none of the three lit, so the next repeat
                // starts from Deer alone.
                Big_Bush_OFF(true);
                Thread.Sleep(increment);
                --repeats;
            }
        }

        private void All_Whites_ON(bool send_it)
        {
            // The last call carries the flag, so the ten white groups change in one frame: with
            // the colours off that is 0xCC in bank 1 and 0xF9 in bank 2.
            Porch_ON(false);
            All_Icicles_ON(false);
            Deer_ON(false);
            Right_3_Trees_ON(false);
            Left_3_Trees_ON(false);
            Right_Pavers_ON(false);
            Light_Post_ON(false);
            Left_Pavers_ON(send_it);
        }

        private void All_Whites_OFF(bool send_it)
        {
            // Light Post is cleared last and carries the flag, so all ten whites go dark in one
            // frame.
            Porch_OFF(false);
            All_Icicles_OFF(false);
            Deer_OFF(false);
            Right_3_Trees_OFF(false);
            Left_3_Trees_OFF(false);
            Right_Pavers_OFF(false);
            Left_Pavers_OFF(false);
            Light_Post_OFF(send_it);
        }

        private void All_Color_ON(bool send_it)
        {
            // The six colour groups, bank 1 0x33 and bank 2 0x06, are exactly the bits the whites
            // leave, so white and colour together make 0xFF, 0xFF.
            Left_Bush_ON(false);
            Mid_Left_Bush_ON(false);
            Mid_Right_Bush_ON(false);
            Right_Bush_ON(false);
            Big_Tree_ON(false);
            Big_Bush_ON(send_it);
        }

        private void All_Color_OFF(bool send_it)
        {
            Left_Bush_OFF(false);
            Mid_Left_Bush_OFF(false);
            Mid_Right_Bush_OFF(false);
            Right_Bush_OFF(false);
            Big_Tree_OFF(false);
            Big_Bush_OFF(send_it);
        }

        private void Color_To_White(int increment, int repeats)
        {
            // Two sleeps per repeat: each half clears one set staged and lights the other in the
            // same frame, so the house flips between 0xCC, 0xF9 and 0x33, 0x06 with no dark frame.
            // (300, 10) takes 6 s.
            while (repeats > 0)
            {
                All_Color_OFF(false);
                All_Whites_ON(true);
                Thread.Sleep(increment);

                All_Whites_OFF(false);
                All_Color_ON(true);
                Thread.Sleep(increment);

                --repeats;
            }
        }

        private void Clockwise_All(int increment, int repeats)
        {
            // Nine sleeps per repeat walk one light through nine white groups, Deer to Right
            // Icicles, skipping Porch; (300, 5) takes 13.5 s.
            while (repeats > 0)
            {
                // Clears the Right Icicles left lit by the previous repeat's last frame; on the
                // first repeat it clears whatever was there. After the last repeat Right Icicles
                // stays lit.
                Right_Icicles_OFF(false);
                Deer_ON(true);                 //On
                Thread.Sleep(increment);

                Right_Pavers_ON(false);        //On
                Deer_OFF(true);                //Off
                Thread.Sleep(increment);

                Light_Post_ON(false);          //On
                Right_Pavers_OFF(true);        //Off
                Thread.Sleep(increment);

                Light_Post_OFF(false);
                Right_3_Trees_ON(true);
                Thread.Sleep(increment);

                Left_3_Trees_ON(false);
                Right_3_Trees_OFF(true);
                Thread.Sleep(increment);

                Left_3_Trees_OFF(false);
                Left_Pavers_ON(true);
                Thread.Sleep(increment);

                Left_Icicles_ON(false);
                Left_Pavers_OFF(true);
                Thread.Sleep(increment);

                Left_Icicles_OFF(false);
                Mid_Icicles_ON(true);
                Thread.Sleep(increment);

                Right_Icicles_ON(false);
                Mid_Icicles_OFF(true);
                Thread.Sleep(increment);
                --repeats;
            }
        }

        /// <summary>
        /// Each repeat stages all off, lights the given number of different groups picked at random,
        /// and sends them as one frame.
        /// </summary>
        private void Random_Lights(int increment, int repeats, int lights)
        {
            while (repeats > 0)
            {
                // Held from all off to the send, so no other scene can light a group the picks
                // still wait for.
                lock (light_lock)
                {
                    All_OFF(false);

                    int lit = 0;
                    // Lights must be 0 to 16: there are only 16 groups, so a larger count is never
                    // reached and the loop keeps the lock. Zero sends an all-off frame.
                    while (lit < lights)
                    {
                        // Next(1, 3) has an exclusive upper bound, giving bank 1 or 2; Next(8)
                        // gives 0 to 7, so bit is one of 0x01 to 0x80.
                        ushort bank = (ushort)random.Next(1, 3);
                        uint bit = 1u << random.Next(8);

                        // A group already picked is skipped, so the frame has exactly that many lit.
                        if ((light_state[bank - 1] & bit) == 0)
                        {
                            Bit_ON(bank, bit);
                            ++lit;
                        }
                    }
                    send();
                }
                // The sleep is outside the lock, so buttons and other workers can send between
                // frames. (500, 20, 3) takes 10 s.
                Thread.Sleep(increment);

                --repeats;
            }
        }

        //  Call Songs!      
        private void All_OFF_Button_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread; the lock inside All_OFF makes it wait for a worker's frame in
            // progress, then its frame goes out.
            Open_Serial.PerformClick();
            All_OFF(true);
        }

        private void All_ON_Button_Click(object sender, EventArgs e)
        {
            Open_Serial.PerformClick();
            All_ON(true);
        }
       
        private void Wizards_In_Winter_Click(object sender, EventArgs e)
        {
            Play_Song("Wizards In Winter.wav", WIW);
        }

        private void Jingle_Bells_Remix_Click(object sender, EventArgs e)
        {
            Play_Song("Jingle Bells Remix.wav", JBR);
        }

        private void Let_It_Snow_Click(object sender, EventArgs e)
        {
            Play_Song("Let It Snow.wav", LIS);
        }

        private void Here_Comes_Santa_Claus_Click(object sender, EventArgs e)
        {
            Play_Song("Here Comes Santa Claus.wav", HCSC);
        }

        /// <summary>
        /// The song file is found by its plain name in the program's folder. Its worker runs the
        /// light pattern, and a click while that pattern still runs only restarts the song.
        /// </summary>
        private void Play_Song(string song_file, BackgroundWorker song_pattern)
        {
            Open_Serial.PerformClick();

            axWindowsMediaPlayer1.URL = song_file;
            axWindowsMediaPlayer1.Ctlcontrols.play();

            // RunWorkerAsync on a busy worker throws, which this check avoids; the pattern runs on
            // a thread-pool thread.
            if (!song_pattern.IsBusy)
            {
                song_pattern.RunWorkerAsync();
            }
        }

        private void Run_Show_Click(object sender, EventArgs e)
        {
            // Starts the first song through its button, which opens the port, plays the file and
            // starts the WIW worker.
            Wizards_In_Winter.PerformClick();
            textBox1.Text = "Wizards In Winter";

            Now_Playing_Reset.Enabled = true;
            // Starts the chain: each song timer fires after 300000 ms (5 minutes), starts the next
            // song, arms the next timer and disables its own, so the four songs repeat in order.
            // Now_Playing_Reset checks the player once a second.
            WIW_Timer.Enabled = true;

            // Stays disabled until Stop, so a second click can't arm a second chain.
            Run_Show.Enabled = false;
        }

        private void Stop_Show_Click(object sender, EventArgs e)
        {
            Run_Show.Enabled = true;
            // Disabling all four timers ends the chain whichever song is playing.
            WIW_Timer.Enabled = false;
            Let_It_Snow_Timer.Enabled = false;
            Here_Comes_Santa_Clause_Timer.Enabled = false;
            Jingle_Bells_Remix_Timer.Enabled = false;

            Now_Playing_Reset.Enabled = false;

            // CancelAsync only sets CancellationPending; a worker sees it between steps, and the
            // flag on an idle worker is cleared by its next RunWorkerAsync. Run_Patterns_Thread is
            // not cancelled here.
            WIW.CancelAsync();
            LIS.CancelAsync();
            HCSC.CancelAsync();
            JBR.CancelAsync();

            axWindowsMediaPlayer1.Ctlcontrols.stop();

            // Blocks the UI thread for half a second before the final all-on frame; a worker still
            // inside a step may send after it.
            Thread.Sleep(500);

            // Leaves every group lit when the show stops.
            All_ON(true);


           
        }

        private void WIW_Timer_Tick(object sender, EventArgs e)
        {
            // Each tick runs on the UI thread: it starts the next song, arms that song's timer and
            // disables its own, so only one chain timer runs at a time.
            Let_It_Snow.PerformClick();
            Let_It_Snow_Timer.Enabled = true;
            WIW_Timer.Enabled = false;
            textBox1.Text = "Let It Snow";
            
        }

        private void Let_It_Snow_Timer_Tick(object sender, EventArgs e)
        {
            Here_Comes_Santa_Clause.PerformClick();
            Here_Comes_Santa_Clause_Timer.Enabled = true;
            Let_It_Snow_Timer.Enabled = false;
            textBox1.Text = "Here Comes Santa Clause";
        }

        private void Here_Comes_Santa_Clause_Timer_Tick(object sender, EventArgs e)  //Start of next song
        {
            // Same hand-off, from Here Comes Santa Claus to Jingle Bells Remix.
            Jingle_Bells_Remix.PerformClick();
            Jingle_Bells_Remix_Timer.Enabled = true;
            Here_Comes_Santa_Clause_Timer.Enabled = false;
            textBox1.Text = "Jingle Bells Remix";
        }

        private void Jingle_Bells_Remix_Timer_Tick(object sender, EventArgs e)
        {
            // Closes the loop back to the first song, so the show runs until Stop.
            Wizards_In_Winter.PerformClick();
            WIW_Timer.Enabled = true;
            Jingle_Bells_Remix_Timer.Enabled = false;
            textBox1.Text = "Wizards In Winter";
        }

        private void Run_Patterns_Thread_DoWork(object sender, DoWorkEventArgs e)
        {

            // One pass lasts about 176.25 s: 4 s of all on and off, 6.25 s, 5 s and 13.5 s of
            // chases, 1 s of porch and dark, 6 s of Color_To_White, 10 s of Clockwise_Right_Side,
            // 10 s of Random_Lights, 0.5 s of short gaps and the 120 s hold.
            while (1 == 1)
            {
                All_ON(true);
                Thread.Sleep(2000);

                All_OFF(true);
                Thread.Sleep(2000);

                Left_To_Right_Small_Bushes(250, 5);
                Clockwise_Right_Side(250, 5);
                Clockwise_All(300, 5);

                // Stages dark so the next send shows Porch alone.
                All_OFF(false);
                Porch_ON(true);
                Thread.Sleep(500);

                All_OFF(true);
                Thread.Sleep(500);
                Color_To_White(300, 10);

                Thread.Sleep(100);
                All_OFF(true);
                Thread.Sleep(100);

                Clockwise_Right_Side(100, 25);
                Thread.Sleep(100);

                All_OFF(true);
                Thread.Sleep(100);

                Random_Lights(500, 20, 3);

                Thread.Sleep(100);
                All_ON(true);
                Thread.Sleep(120000);

                // Cancellation is checked only here, after the full sequence and the two-minute
                // hold, so a cancel request waits for the rest of the pass. Nothing in this
                // worker's setup enables cancellation support.
                if (Run_Patterns_Thread.CancellationPending == true)
                {
                    break;
                }
            }
        }

        //  Song Patterns
        // Each pattern is finite and ends inside the song's five-minute slot. Each step starts from
        // all off, staged. Stop cancels the worker, which is checked between the steps.
        private void Run_Song_Pattern(BackgroundWorker song_pattern, int passes, params Action[] steps)
        {
            // With passes at 0 only the final all-on is sent. Once a cancel is seen, the rest of
            // the steps in the pass are skipped and the loop ends.
            while (passes > 0 && song_pattern.CancellationPending == false)
            {
                foreach (Action step in steps)
                {
                    if (song_pattern.CancellationPending == false)
                    {
                        // Staged only; the step's first send shows its own groups on a dark house,
                        // so the porch step sends 0x00, 0x20.
                        All_OFF(false);
                        step();
                    }
                }
                --passes;
            }

            // A song ends all on, as a pass of the pattern loop does. After Stop this also follows
            // the frames of a step that ran on past Stop's own all on.
            All_ON(true);
        }

        // About 3 minutes: 9 passes of 20.4 s.
        private void WIW_DoWork(object sender, DoWorkEventArgs e)
        {
            // The five steps take 5.4, 3, 4, 4 and 4 s.
            Run_Song_Pattern(WIW, 9,
                () => Clockwise_All(150, 4),
                () => Left_To_Right_Small_Bushes(150, 4),
                () => Color_To_White(200, 10),
                () => Random_Lights(200, 20, 5),
                () => Clockwise_Right_Side(100, 10));
        }

        // About 3 minutes: 12 passes of 15.1 s.
        private void JBR_DoWork(object sender, DoWorkEventArgs e)
        {
            // The steps take 4, 3, 0.5, 4 and 3.6 s.
            Run_Song_Pattern(JBR, 12,
                () => Color_To_White(250, 8),
                () => Left_To_Right_Small_Bushes(200, 3),
                () => { All_ON(true); Thread.Sleep(250); All_OFF(true); Thread.Sleep(250); },
                () => Random_Lights(250, 16, 4),
                () => Clockwise_All(200, 2));
        }

        // About 3 minutes: 8 passes of 22 s.
        private void LIS_DoWork(object sender, DoWorkEventArgs e)
        {
            // The steps take 4, 8, 6 and 4 s.
            Run_Song_Pattern(LIS, 8,
                () => { All_Whites_ON(true); Thread.Sleep(4000); },
                () => Random_Lights(1000, 8, 6),
                () => Color_To_White(1000, 3),
                () => Clockwise_Right_Side(500, 2));
        }

        // About 3 minutes: 10 passes of 18.25 s.
        private void HCSC_DoWork(object sender, DoWorkEventArgs e)
        {
            // The steps take 6.75, 1, 4, 4.5 and 2 s.
            Run_Song_Pattern(HCSC, 10,
                () => Clockwise_All(250, 3),
                () => { Porch_ON(true); Thread.Sleep(1000); },
                () => Clockwise_Right_Side(200, 5),
                () => Random_Lights(300, 15, 8),
                () => { All_Color_ON(true); Thread.Sleep(2000); });
        }

        private void Now_Playing_Reset_Tick(object sender, EventArgs e)
        {
            // Status is the player's text state, and only the exact string Stopped changes the
            // box; the message stays until the next chain tick writes the next title.
            if (axWindowsMediaPlayer1.status == "Stopped")
            {
                textBox1.Text = "Next song will start soon.";
            }
        }
    }
}

/*
 * Four-choice quiz in which one button shows a real era name from JalreZa.JAPANESE_ERA.EraList and
 * three show made-up names built from the same characters. CreateQuestion fills the buttons and
 * keeps the right answer in nowOK. Each button click passes its text to answer, which reports the
 * result and builds the next question. twodelete_func disables two wrong buttons at random.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using JalreZa;

namespace ウソ元号_WPF__20191013__
{
    /// <summary>
    /// UsoEra.xaml の相互作用ロジック
    /// </summary>
    public partial class UsoEra : Page
    {

        /// <summary>
        /// Holds the real era name for the current question; answer and twodelete_func compare
        /// against it.
        /// </summary>
        string nowOK;
        System.Windows.Threading.DispatcherTimer timer;
        double seconds;
        double seconds_max;

        public UsoEra()
        {
            InitializeComponent();
            async();
        }

        /// <summary>
        /// Builds the first question and hides the twodelete control.
        /// </summary>
        private void async()
        {
            CreateQuestion();
            twodelete.Visibility = Visibility.Collapsed;
        }

        private void CreateQuestion()
        {
            // Re-enables any buttons that twodelete_func disabled on the previous question.
            button1.IsEnabled = true;
            button2.IsEnabled = true;
            button3.IsEnabled = true;
            button4.IsEnabled = true;

            List<string> eralist = JalreZa.JAPANESE_ERA.EraList();

            List<string> WrongEraList = new List<string>();

            // Loops until there are three distinct fake names; a candidate that equals a real era
            // or an earlier fake is dropped, and another one is drawn.
            while(WrongEraList.Count != 3)
            {
                List<string> eachWords = new List<string>();

                // Collects each distinct character of every era name, skipping null entries, into
                // one pool.
                for (int i = 0; i <= eralist.Count - 1; i++)
                {
                    for (int j = 0; eralist[i] != null && j <= eralist[i].Length - 1; j++)
                    {
                        string word = eralist[i].Substring(j,1);
                        if (!eachWords.Contains(word))
                        {
                            eachWords.Add(word);
                        }
                    }
                }

                string MakeWrongEra = "";

                // Ordering by new Guids shuffles the pool.
                eachWords = eachWords.OrderBy(i => Guid.NewGuid()).ToArray().ToList();

                int randomNum = new System.Random().Next(0, eralist.Count);
                // The fake takes the length of a randomly chosen real era; with a length of 2, the
                // first two shuffled characters are joined.
                randomNum = eralist[randomNum].Length;

                int set = 0;

                // Characters are taken in shuffled order without reuse, so a fake never repeats a
                // character.
                while (MakeWrongEra.Length != randomNum)
                {
                    MakeWrongEra += eachWords[set];
                    set++;
                }
                
                if (!eralist.Contains(MakeWrongEra)){
                    if (!WrongEraList.Contains(MakeWrongEra))
                    {
                        WrongEraList.Add(MakeWrongEra);
                    }

                }
            }

            System.Random random = new System.Random();
            // The correct answer is any era from the list, picked independently of the fakes.
            this.nowOK = eralist[random.Next(0, eralist.Count)];

            List<string> QUESTIONS = new List<string>();
            QUESTIONS.Add(this.nowOK);
            for(int j = 0; j <= WrongEraList.Count - 1; j++)
            {
                QUESTIONS.Add(WrongEraList[j]);
            }

            // Shuffles the four names so the right answer lands on a random button.
            QUESTIONS = QUESTIONS.OrderBy(i => Guid.NewGuid()).ToArray().ToList();

            button1.Content = QUESTIONS[0];
            button2.Content = QUESTIONS[1];
            button3.Content = QUESTIONS[2];
            button4.Content = QUESTIONS[3];
        }

        private void answer(string HSanswer)
        {

            if (HSanswer.Equals(this.nowOK))
            {
                MessageBox.Show("正解です！", "");
            } else
            {
                MessageBox.Show("不正解。\r\n正解は：" + nowOK, "");
            }

            // A new question follows every answer, right or wrong.
            CreateQuestion();
        }

        private void twodelete_func()
        {
            int set = 0;

            // Random.Next(1, 5) yields 1 to 4, one value per button. A draw counts only if it hits
            // a wrong button that is still enabled, so the loop needs two such buttons, and a
            // fresh question has three.
            while(set != 2)
            {
                int num = new Random().Next(1, 5);

                if (num == 1)
                {
                    if (!button1.Content.Equals(nowOK)) {
                        if (button1.IsEnabled)
                        {
                            button1.IsEnabled = false;
                            set++;
                        }
                    }
                }
                else if (num == 2)
                {
                    if (!button2.Content.Equals(nowOK))
                    {
                        if (button2.IsEnabled)
                        {
                            button2.IsEnabled = false;
                            set++;
                        }
                    }
                }
                else if (num == 3)
                {
                    if (!button3.Content.Equals(nowOK))
                    {
                        if (button3.IsEnabled)
                        {
                            button3.IsEnabled = false;
                            set++;
                        }
                    }
                }
                else if (num == 4)
                {
                    if (!button4.Content.Equals(nowOK))
                    {
                        if (button4.IsEnabled)
                        {
                            button4.IsEnabled = false;
                            set++;
                        }
                    }
                }

            }
        }

        private void Button1_Click(object sender, RoutedEventArgs e)
        {
            answer(button1.Content.ToString());
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            answer(button2.Content.ToString());
        }

        private void Button3_Click(object sender, RoutedEventArgs e)
        {
            answer(button3.Content.ToString());
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            answer(button4.Content.ToString());
        }

        private void Twodelete_Click(object sender, RoutedEventArgs e)
        {

        }

        private void GotoMain_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the start page.
            this.NavigationService.Navigate(new Uri("MainPage.xaml", UriKind.Relative));
        }
    }
}

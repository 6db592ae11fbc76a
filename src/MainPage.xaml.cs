/*
 * Checks a 3 by 3 grid of text boxes against three rules: each box holds a digit 1 to 9, no digit
 * appears twice, and, reading each row as a three-digit number, the middle row is twice the top
 * and the bottom row is three times the top. The check button validates every box with Val, copies
 * the boxes into the nos matrix with LoadInMatrix, scans the matrix for repeats and then builds
 * the row numbers. The matrix is shared state that the uniqueness helpers read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace DoublePuzzle
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Row-major copy of the boxes: row 0 holds txt1 to txt3 (the top number), row 1 holds txt4
        /// to txt6 and row 2 holds txt7 to txt9. It is refilled on each check that passes digit
        /// validation.
        /// </summary>
        int[,] nos = new int[3, 3];

        public MainPage()
        {
            InitializeComponent();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            Help help = new Help();
            help.Show();
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            bool ok = false;

            int z;

            // Val returns 0 for empty or non-numeric text and for numbers outside 1-9, so zero
            // means "not a digit" and any such box stops the check here.
            if (Val(txt1.Text) != 0 && Val(txt2.Text) != 0 && Val(txt3.Text) != 0 && Val(txt4.Text) != 0 && Val(txt5.Text) != 0 && Val(txt6.Text) != 0 && Val(txt7.Text) != 0 && Val(txt8.Text) != 0 && Val(txt9.Text) != 0)
            {
                ok = true;
                // The matrix is loaded only after every box is valid, so it holds no zeros when
                // uniqueness is checked.
                LoadInMatrix();
                if (AllAreUnique(out z) == true)
                    ok = true;
                else
                {
                    MessageBox.Show("Digit " + z + " is repeating. No digit should be repeated.", "Triple Puzzle", MessageBoxButton.OK);
                    ok = false;
                }
            }
            else
            {
                ok = false;
                MessageBox.Show("Please enter valid digits (1-9) in all textboxes", "Triple Puzzle", MessageBoxButton.OK);
                return;
            }


            if (ok)
            {
                int x1, x2, x3;

                x1 = 0;
                x2 = 0;
                x3 = 0;

                // Builds each row's number by shifting it one decimal place per digit; for a top
                // row of 1, 9, 2, x1 goes 1, 19, 192.
                for (int i = 0; i < 3; i++)
                {
                    x1 = x1 * 10 + nos[0, i];
                    x2 = x2 * 10 + nos[1, i];
                    x3 = x3 * 10 + nos[2, i];
                }

                // With x1 = 192, x2 must be 384 and x3 must be 576.
                if (x1 * 2 == x2 && x1 * 3 == x3)
                {
                    MessageBox.Show("Congrats..! You have completed the challenge.", "Triple Puzzle", MessageBoxButton.OK);
                }
                else
                {
                    // Cancel clears all nine boxes, while OK keeps the entries for editing.
                    if (MessageBox.Show("Woops..! The numbers are not in a proper order.\n\nBottom number must be thrice of top number.\nMiddle number must be twice of top number.\n\nClick Ok to continue or Cancel to Restart.", "Triple Puzzle", MessageBoxButton.OKCancel).Equals(MessageBoxResult.Cancel))
                    {
                        txt1.Text = "";
                        txt2.Text = "";
                        txt3.Text = "";
                        txt4.Text = "";
                        txt5.Text = "";
                        txt6.Text = "";
                        txt7.Text = "";
                        txt8.Text = "";
                        txt9.Text = "";
                    }
                }
            }
        }

        private void LoadInMatrix()
        {
            nos[0, 0] = Val(txt1.Text);
            nos[0, 1] = Val(txt2.Text);
            nos[0, 2] = Val(txt3.Text);
            nos[1, 0] = Val(txt4.Text);
            nos[1, 1] = Val(txt5.Text);
            nos[1, 2] = Val(txt6.Text);
            nos[2, 0] = Val(txt7.Text);
            nos[2, 1] = Val(txt8.Text);
            nos[2, 2] = Val(txt9.Text);
        }

        private bool AllAreUnique(out int z)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Stops at the first cell whose value occurs more than once, so z reports that
                    // digit.
                    if (CheckDuplicate(nos[i, j]))
                    {
                        z = nos[i, j];
                        return false;
                    }
                }
            }
            // z has no meaning on success; the caller reads it only when false is returned.
            z = -11;
            return true;
        }

        private bool CheckDuplicate(int n)
        {
            int i, j;
            int cnt = 0;
            for (i = 0; i < 3; i++)
                for (j = 0; j < 3; j++)
                {
                    if (nos[i, j] == n)
                    {
                        cnt++;
                    }
                }
            if (cnt > 1) return true; else return false;
        }

        /// <summary>
        /// Returns 0 when parsing fails or the number is not a digit from 1 to 9, which callers
        /// treat as an invalid entry.
        /// </summary>
        private int Val(string no)
        {
            int z;

            if (int.TryParse(no, out z).Equals(false) || z < 1 || z > 9) return 0;
            else
                return z;
        }
    }
}

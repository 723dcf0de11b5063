/*
 * A picture-box cell whose image is chosen from four direction flags: top, bottom, left and right.
 * Both constructors set the flags first and only then call Pic, which turns them into a
 * four-character pattern and looks up the matching resource image.
 */
#region Using directives

using System.Windows.Forms;

#endregion

namespace Krest {
    class Game3 : PictureBox {

        //наличие линии вверх-вниз влево-вправо 1 наличие 0 отсутствие
        private int top;
        private int bot;
        private int lef;
        private int rig;
        //сумма наличия
        private int mass;

        /// <summary>
        /// конструктор ячейку
        /// </summary>
        public Game3() {
            // The parameterless cell gets -1 for every flag, and mass is set to -1 directly rather
            // than through Mas, which would give -4; Pic treats -1 like 0, so this cell shows the
            // "0000" image.
            top = -1;
            bot = -1;
            lef = -1;
            rig = -1;
            mass = -1;
            Image = Pic();
        }

        /// <summary>
        /// конструктор ячейку
        /// </summary>
        public Game3(int t, int b, int l, int r) {
            top = t;
            bot = b;
            lef = l;
            rig = r;
            // Mas runs only after all four flags are assigned, because it reads them; with 0/1
            // flags mass ranges from 0 to 4, e.g. (1,0,0,1) gives 2.
            mass = Mas();            
            Image = Pic();
        }

        /// <summary>
        /// возвращает сумму наличия
        /// </summary>
        /// <returns>int</returns>
        public int Mas() {
            return top + bot + lef + rig;
        }

        /// <summary>
        /// возвращает картинку ячейку
        /// </summary>
        /// <returns>Image</returns>
        public System.Drawing.Image Pic() {
            // Characters go in the order top, bottom, left, right; only the exact value 1 gives
            // '1', and any other value, including -1, gives '0'.
            char[] c = new char[4];
            if (top == 1) {
                c[0] = '1';
            } else {
                c[0] = '0';
            }
            if (bot == 1) {
                c[1] = '1';
            } else {
                c[1] = '0';
            }
            if (lef == 1) {
                c[2] = '1';
            } else {
                c[2] = '0';
            }
            if (rig == 1) {
                c[3] = '1';
            } else {
                c[3] = '0';
            }
            string s = new string(c);

            // Nine of the sixteen patterns have a case; e.g. top=1 and rig=1 build "1001" and pick
            // g3_0002. A pattern with no case, such as "0100", leaves Image unchanged, so the
            // previous picture is returned.
            switch (s) {
                case "0000":
                    Image = Krest.Properties.Resources.g3_0000;
                    break;
                case "1000":
                    Image = Krest.Properties.Resources.g3_0001;
                    break;
                case "1001":
                    Image = Krest.Properties.Resources.g3_0002;
                    break;
                case "1010":
                    Image = Krest.Properties.Resources.g3_0003;
                    break;
                case "1011":
                    Image = Krest.Properties.Resources.g3_0004;
                    break;
                case "1100":
                    Image = Krest.Properties.Resources.g3_0005;
                    break;
                case "1101":
                    Image = Krest.Properties.Resources.g3_0006;
                    break;
                case "1110":
                    Image = Krest.Properties.Resources.g3_0007;
                    break;
                case "1111":
                    Image = Krest.Properties.Resources.g3_0008;
                    break;
            }

            return Image;
        }
    }
}

/*
 * Shows one modal message box with fixed text and caption, and ends the program when Main returns
 * after the box closes.
 */
using System.Windows.Forms;
namespace Tellevex
{
    class UnknowHat
    {
        //create user defined method
        static void Main(string[] args)
        {
            /* Show method used by MessageBox class to show message.*/
            string mesg = "UnknowHat";
            // Caption for the title bar of the box.
            string title = "Message";
            //Call built in method by MessageBox class to show title & message.
            MessageBox.Show(mesg, title);
        }
    }
}

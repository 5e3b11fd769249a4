/*
 * Carries two flags with undo stack notifications, Complet and BySizing, both false unless set;
 * the constructors set neither, only Complet, or both.
 */
using System;

namespace Hydrocom6.Intern
{
    /// <summary>
    /// Event arguments for notifications of the undo stack
    /// </summary>
    internal class UndoEventArgs : EventArgs
    {
        public bool Complet
        {
            get { return complet; }
            set { complet = value; }
        }

        public bool BySizing
        {
            get { return bySizing; }
            set { bySizing = value; }
        }
        private bool complet = false;
        private bool bySizing = false;

        public UndoEventArgs()
        {

        }

        public UndoEventArgs(bool complet)
        {
            this.complet = complet;
        }
        public UndoEventArgs( bool complet, bool bySizing)
        {
            Complet = complet;
            this.bySizing = bySizing;
        }
    }
}

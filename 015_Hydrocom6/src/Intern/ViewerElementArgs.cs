/*
 * Carries event data as a bundle of settable values: a message, flags for error icon, timer,
 * disturbance, disconnect, statistics refresh or update, deletion and single-element mode, plus a
 * count, a measurement and an untyped evaluation. Each constructor sets only a small subset and
 * leaves every other field at its declared default; all properties are plain get/set pairs over
 * those fields.
 */
namespace Hydrocom6.Intern
{
    using System;

    public class ViewerElementArgs : EventArgs
    {
        private bool showErroricon;
        private bool refreshStatistics;
        private bool updateStatistics;
        private bool oneElement = false;
        private string message = "";
        /// <summary>
        /// The only flag that starts true; no constructor touches it, so only the setter can clear
        /// it.
        /// </summary>
        private bool deleteStatus = true;
        private bool withTimer = false;
        private bool disturb = false;
        private Hydrocom6.Data.Measurement measurement = null;
        /// <summary>
        /// Stays zero unless the double constructor or the setter assigns it.
        /// </summary>
        private double count = 0;
        private object evaluation = null;
        private bool disconnect = false;

        public ViewerElementArgs()
        {
        }

        /// <summary>
        /// An integer argument such as 5 converts to double and binds here, not to the bool or
        /// string overloads.
        /// </summary>
        public ViewerElementArgs(double count)
        {
            this.count = count;
        }

        /// <summary>
        /// Internal, as is the Measurement property, so only code in the same assembly can attach a
        /// measurement.
        /// </summary>
        internal ViewerElementArgs(Hydrocom6.Data.Measurement m)
        {
            this.measurement = m;
        }

        public ViewerElementArgs(bool oneElement)
        {
            this.oneElement = oneElement;
        }

        public ViewerElementArgs(string message)
        {
            this.message = message;
        }

        public ViewerElementArgs(string message, bool showErroricon)
        {
            this.message = message;
            this.showErroricon = showErroricon;
        }

        public ViewerElementArgs(string message, bool showErroricon, bool withTimer)
        {
            this.message = message;
            this.showErroricon = showErroricon;
            this.withTimer = withTimer;
        }

        /// <summary>
        /// Each longer message overload adds one more flag; for example (msg, true) leaves
        /// withTimer and disturb false.
        /// </summary>
        public ViewerElementArgs(string message, bool showErroricon, bool withTimer, bool disturb)
        {
            this.message = message;
            this.showErroricon = showErroricon;
            this.withTimer = withTimer;
            this.disturb = disturb;
        }

        public bool Disconnect
        {
            get { return disconnect; }
            set { disconnect = value; }
        }

        public bool UpdateStatistics
        {
            get { return updateStatistics; }
            set { updateStatistics = value; }
        }

        public object Evaluation
        {
            get { return evaluation; }
            set { evaluation = value; }
        }

        public double Count
        {
            get { return count; }
            set { count = value; }
        }

        internal Hydrocom6.Data.Measurement Measurement
        {
            get { return measurement; }
            set { measurement = value; }
        }

        public bool Disturb
        {
            get { return disturb; }
            set { disturb = value; }
        }

        public bool DeleteStatus
        {
            get { return deleteStatus; }
            set { deleteStatus = value; }
        }

        public bool OneElement
        {
            get { return oneElement; }
            set { oneElement = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public bool ShowErroricon
        {
            get { return showErroricon; }
            set { showErroricon = value; }
        }

        /// <summary>
        /// Like updateStatistics, disconnect and evaluation, this value is set by no constructor,
        /// only through its setter.
        /// </summary>
        public bool RrefreshStatistics
        {
            get { return refreshStatistics; }
            set { refreshStatistics = value; }
        }

        public bool WithTimer
        {
            get { return withTimer; }
            set { withTimer = value; }
        }
    }
}

/*
 * Carries a communication-layer error code and optional extra text to error-event handlers. The
 * two Fatal properties are plain equality tests on that code, and each constructor writes the
 * error to the console.
 */
using System;

namespace MelneDex
{
    public class CommErrorEventArgs : EventArgs
    {
        private CommHelperTypes.CommLayerError error_;
        private string additionalInfo_;

        public CommHelperTypes.CommLayerError Error
        {
            get
            {
                return this.error_;
            }
        }

        /// <summary>
        /// True only for the Timeout code; every other code, including ChecksumError, reads false
        /// here.
        /// </summary>
        public bool FatalTimeout
        {
            get
            {
                return (this.error_ == CommHelperTypes.CommLayerError.Timeout);
            }
        }

        public bool FatalChecksum
        {
            get
            {
                return (this.error_ == CommHelperTypes.CommLayerError.ChecksumError);
            }

        }

        public string AdditionalInfo
        {
            get
            {
                return this.additionalInfo_;
            }
        }

        public CommErrorEventArgs(CommHelperTypes.CommLayerError Error)
        {
            this.error_ = Error;
            // Defaults to an empty string rather than null, so AdditionalInfo is never null when
            // this constructor is used.
            this.additionalInfo_ = String.Empty;
            Console.WriteLine("CommErrorEventArgs created.  Error: {0}", error_.ToString());
        }

        public CommErrorEventArgs(CommHelperTypes.CommLayerError error, string additionalInfo)
        {
            this.error_ = error;
            this.additionalInfo_ = additionalInfo;
            Console.WriteLine("CommErrorEventArgs created.  Error: {0}, Additional Info: {1}", error_.ToString(), additionalInfo_);
        }
    }
}

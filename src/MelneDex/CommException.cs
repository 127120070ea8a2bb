using System;

namespace MelneDex
{
    /*
     * CommException
     *
     *  This class describes exceptions that occur communications with a PCE. 
     *
     */
    public class CommException : Exception
    {
        private CommHelperTypes.CommLayerError errorType_;

        public CommHelperTypes.CommLayerError ErrorType
        {
            get
            {
                return this.errorType_;
            }
        }

        public CommException(CommHelperTypes.CommLayerError error)
        {
            Console.WriteLine("Comm Exception created. {0}", error.ToString());
            errorType_ = error;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MelneDex.CommException"/> class.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <param name="e">An exception thrown by an embedded call</param>
        public CommException(CommHelperTypes.CommLayerError error, Exception e)
            : base(e.Message, e)
        {
            Console.WriteLine("Comm Exception created. {0}", error.ToString());
            errorType_ = error;
        }
    }

    public class LowLayerCommException:Exception
    {
        private CommHelperTypes.ExceptionResponses exceptionResponse_;
        #region Getter / Setters
        //
        //  getter/setters
        //
        public CommHelperTypes.ExceptionResponses ErrorType
        {
            get
            {
                return this.exceptionResponse_;
            }
        }
        #endregion

        public LowLayerCommException(CommHelperTypes.ExceptionResponses exceptionResponse)
        {
            this.exceptionResponse_ = exceptionResponse;
        }

        public LowLayerCommException(CommHelperTypes.ExceptionResponses exceptionResponse, Exception e)
            : base(e.Message, e)
        {
            this.exceptionResponse_ = exceptionResponse;
        }
    }

    /*
     * CommTimeoutException
     *
     *   Exception thrown when a timeout is detected between the request of a response
     *
     */
    public class CommTimeoutException:Exception { }
}

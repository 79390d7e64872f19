/*
 * Carries two failures from module loading: the primary one as InnerException and a later one,
 * raised while that was being handled, as NestedException. ToString lays both out in labeled
 * sections under the type name and message. Serialization stores and restores the nested exception
 * under the key NestedException alongside the base data.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Runtime.Serialization;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Diagnostics.Contracts;

namespace CrtImplementationDetails
{
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders: 0 is the runtime type, 1 the message, 2 the primary (inner) exception
        /// text, 3 the nested exception text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private Exception nestedException;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
            // Reads back the value GetObjectData writes under the same key; renaming only one of
            // the two keys breaks the round trip.
            NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException
        {
            get { return nestedException; }
            set { nestedException = value; }
        }

        /// <summary>
        /// A missing message, inner or nested exception becomes an empty string, so its section
        /// prints with nothing between the start and end markers instead of failing on null.
        /// </summary>
        public override string ToString()
        {
            object[] args = new object[4];
			
			string text2;
            if (InnerException != null) {
                text2 = InnerException.ToString();
            }
            else {
                text2 = string.Empty;
            }
            
			string text3;
            if (NestedException != null) {
                text3 = NestedException.ToString();
            }
            else {
                text3 = string.Empty;
            }
            args[0] = GetType();
			
			string text4;
            if (Message != null) {
                text4 = Message;
            }
            else {
                text4 = string.Empty;
            }
            args[1] = text4;
            
			
			string text5;
            if (text2 != null) {
                text5 = text2;
            }
            else {
                text5 = string.Empty;
            }
            args[2] = text5;
			
			
			string text6;
            if (text3 != null) {
                text6 = text3;
            }
            else {
                text6 = string.Empty;
            }
            args[3] = text6;
			
			return string.Format(formatString, args);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            // Added after the base data so the nested exception travels with the rest of the
            // exception.
            info.AddValue("NestedException", (object)NestedException, typeof(Exception));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace SyraVex.Model
{
    /// <summary>
    /// This <code>ResponseObject</code> will be  a generic type declaration for recieveing responses from any of the RestFul services .
    /// <para>
    ///  It is a generic type which can be reused across any other entity.
    /// </para>
    /// </summary>
    /// <T1>
    /// Generic Type Declaration
    /// </T1>
    /// <T2>
    /// Generic Type Declaration
    /// </T2>
    public class ResponseObject<T1,T2>
    {
        /// <summary>
        /// Success defaults to true and Message to an empty string, so a response that never sets
        /// them reads as a success with no message.
        /// </summary>
        bool success = true;

        public bool Success
        {
            get { return success; }
            set { success = value; }
        }

        string message="";

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Null until a value is assigned.
        /// </summary>
        Dictionary<T1,T2> dicData;

        public Dictionary<T1,T2> DicData
        {
            get { return dicData; }
            set { dicData = value; }
        }
    }
}

namespace SyraVex.Model
{
    /// <summary>
    /// A reply whose Data is one T; Success and Message default as in ResponseObject&lt;T1,T2&gt;.
    /// </summary>
    public class ResponseObject<T>
    {
        public bool Success { get; set; } = true;

        public string Message { get; set; } = "";

        public T Data { get; set; }
    }
}

namespace Pelrenor.PelvoLio.PClient
{
    using System.Runtime.InteropServices;

    // 
    // This file contains the following enumeration wrapper definitions:
    //
    // PropertyChangeTypeConstants = enum
    //


    /// <summary>
    /// 
    ///             Notifies a property bag event interface what about the property 
    ///             source has changed.
    ///         
    /// </summary>
    [TypeLibType((short)0x10)]
    public enum PropertyChangeTypeConstants
    {

        /// <summary>
        /// 
        ///             Indicates that a property bag name has changed.  This does not 
        ///             guarantee that a value or even an appropriate name has changed.
        ///         
        /// </summary>
        gmpctName = 1, 

        /// <summary>
        /// 
        ///             Indicates that a property value changed.  Additional details about
        ///             the value type are sent to the client and can be used to determine
        ///             what's next action should be.
        ///         
        /// </summary>
        gmpctValue = 2, 

        /// <summary>
        /// 
        ///             Indicates a new property has been added to the property bag.
        ///         
        /// </summary>
        gmpctAppended = 3, 

        /// <summary>
        /// 
        ///             Indicates a that a property has been removed from a propertybag
        ///         
        /// </summary>
        gmpctRemoved = 4, 
    }
}

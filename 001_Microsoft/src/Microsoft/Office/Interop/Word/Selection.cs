/*
 * Declares a minimal COM-imported view of a Word selection that exposes only its text and its
 * owning Application. Text carries dispatch ID 0 and is also named by DefaultMember, so it is the
 * default member. It is read and written as a BSTR. ClauseBankHelper's extension methods read
 * Application and pass it to the Clause Bank component.
 */
namespace Microsoft.Office.Interop.Word {
    using System.Diagnostics.CodeAnalysis;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    // Generated from the primary declaration in "MSWORD.OLB"
    [System.Reflection.DefaultMemberAttribute("Text")]
    [System.Runtime.InteropServices.GuidAttribute("00020975-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.ComImport()]
    public interface Selection {
        
        // Generated from property 'Text'
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Text {
            // The getter returns the selection's contents as a BSTR, which is converted to a
            // managed string.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Assigning the text sends the string in only and does not marshal it back.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        // Generated from property 'Application'
        [System.Runtime.InteropServices.DispIdAttribute(1000)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Application Application {
            // The getter returns the Word application as a COM interface. Both insert methods in
            // ClauseBankHelper forward it as their single argument.
            [System.Runtime.InteropServices.DispIdAttribute(1000)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}

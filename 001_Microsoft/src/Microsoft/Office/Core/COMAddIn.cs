/*
 * Declares a COM-imported interface for a single Office add-in entry, with a read/write
 * Description, a read-only ProgId and a read/write Connect flag. Each accessor repeats its
 * property's dispatch ID, so late-bound calls resolve to the same member whether they read or
 * write. Strings cross the COM boundary as BSTRs. The TypeIdentifier and Guid attributes let this
 * declaration match the Office type by GUID.
 */
namespace Microsoft.Office.Core {
    using System.Runtime.InteropServices;
    
    
    // Generated from the primary declaration in "MSO.DLL"
    [System.Reflection.DefaultMemberAttribute("Description")]
    [System.Runtime.InteropServices.GuidAttribute("000C033A-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.ComImport()]
    public interface COMAddIn : _IMsoDispObj {
        
        // Generated from property 'Description'
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Description {
            // Dispatch ID 0 makes Description the default member, which the class-level
            // DefaultMember attribute also names.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The In attribute marshals the new description only from caller to add-in, and
            // nothing is copied back.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        // Generated from property 'ProgId'
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ProgId {
            // ProgId has no setter. ClauseBankHelper.Find matches add-ins by a case-insensitive
            // substring of this value.
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        // Generated from property 'Connect'
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool Connect {
            // ClauseBankHelper.IsLoaded treats an add-in as loaded only when this getter returns
            // true.
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
            // The setter shares dispatch ID 6 with the getter and passes the flag in only.
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}

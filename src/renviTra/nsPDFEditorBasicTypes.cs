/*
 * Holds a raw pointer to a native annotations object behind the standard IDisposable pattern, and
 * defines a value type describing a file's encryption and validity state. AnnotationHandle stores
 * the pointer, and derived classes read it through GetReference. Explicit disposal and
 * finalization both end with the stored pointer cleared. ClrFileInformation uses one-byte boolean
 * marshaling and reports an encryption type only while Encrypted is set.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using System.Runtime.InteropServices;



namespace renviTra
{
    namespace nsPdfEditor
    {
        namespace Interop
        {
            namespace detail
            {
                #region AnnotationHandle
                /// <summary>
                /// Holds a pointer to a native annotations object.
                /// </summary>
                public abstract partial class AnnotationHandle : IDisposable
                {
                    // Pointer to an external unmanaged resource.
                    unsafe private Interop.Annotations* mPointer;

                    /// <summary>
                    /// The pointer is stored as given, and a null pointer is accepted.
                    /// </summary>
                    unsafe public AnnotationHandle(Interop.Annotations* ptr)
                    {
                        mPointer = ptr;
                    }

                    unsafe private void Release()
                    {
                        mPointer = null;
                    }

                    unsafe private void Detach()
                    {
                        mPointer = null;
                    }

                    /// <summary>
                    /// Returns null once the handle has been disposed or finalized, because both
                    /// Dispose paths clear mPointer.
                    /// </summary>
                    unsafe protected Annotations* GetReference()
                    {
                        return mPointer;
                    }

                    // Implement IDisposable.
                    // Do not make this method virtual.
                    // A derived class should not be able to override this method.
                    public void Dispose()
                    {
                        Dispose(true);
                        // Called only after Dispose(true) has run, so the finalizer does not run
                        // again for an already disposed handle.
                        GC.SuppressFinalize(this);
                    }

                    ~AnnotationHandle()
                    {
                        Dispose(false);
                    }

                    protected virtual void Dispose(bool disposing)
                    {
                        // True from the public Dispose and false from the finalizer, and each path
                        // ends with mPointer set to null.
                        if (disposing)
                        {
                            Detach();
                        }
                        else
                        {
                            Release();
                        }
                    }

                }
                #endregion AnnotationHandle
            }
        }
    }
}

namespace nsPDFEditor_CLR
{
    #region File
    public struct ClrFileInformation
    {
        public enum ClrEncryptType
        {
            EncryptNone,
            EncryptUser,
            EncryptOwner
        }
        
        public Boolean Encrypted;
        ClrEncryptType mEncryptType;
        public Boolean NeedPassword;
        Boolean mValid;

        /// <summary>
        /// Calling this() first zeroes every field, so Encrypted and NeedPassword start false and
        /// mEncryptType starts at EncryptNone, its first member.
        /// </summary>
        public ClrFileInformation([MarshalAs(UnmanagedType.U1)] Boolean bValid)
            : this()
        {
            mValid = bValid;
        }

        public ClrEncryptType EncryptType
        {
            get
            {
                // Reports EncryptNone whenever Encrypted is false, whatever was stored. For
                // example, after setting EncryptType to EncryptOwner with Encrypted false, the
                // getter returns EncryptNone, and it returns EncryptOwner only once Encrypted
                // becomes true.
                return Encrypted ? mEncryptType : ClrEncryptType.EncryptNone;
            }
            set
            {
                mEncryptType = value;
            }
        }

        public Boolean Valid
        {
            // U1 marshals the bool as a single byte instead of the default four-byte form.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mValid;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mValid = value;
            }
        }
    }
    #endregion File
}

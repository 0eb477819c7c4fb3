/*
 * Holds a raw pointer to a native ExData and hands it out through GetPointer, GetReference or an
 * implicit conversion. Disposing only sets the stored pointer to null and frees no native memory,
 * so the caller keeps ownership. Dispose also calls GC.SuppressFinalize, so a registered finalizer
 * is skipped afterwards.
 */
using System;
using System.Runtime.InteropServices;


namespace renviTra
{
	namespace nsPdfEditor
	{
		namespace Interop
		{
			namespace detail
			{
				public abstract class NativeExDataBase : IDisposable
				{
					private unsafe global::renviTra.ExData* mPointer;

					unsafe public NativeExDataBase(global::renviTra.ExData* ptr)
					{
						this.mPointer = ptr;
					}

					unsafe private void ReleaseOnFinalize()
					{
						mPointer = null;
					}


					unsafe private void Release()
					{
						mPointer = null;
					}

					protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
					{
						if (disposing)
						{
						Release();
						}
						else
						{
						ReleaseOnFinalize();
						}
					}

					unsafe protected global::renviTra.ExData* GetPointer()
					{
						return mPointer;
					}


					unsafe protected global::renviTra.ExData* GetReference()
					{
						return mPointer;
					}

					public void  Dispose()
					{
						this.Dispose(true);
						GC.SuppressFinalize(this);
					}

					unsafe public static implicit operator global::renviTra.ExData*(NativeExDataBase other)
					{
						return other.mPointer;
					}

				}
			}


		}

	}
}

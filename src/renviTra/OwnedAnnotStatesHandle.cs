/*
 * Exposes a native AnnotStates record: the int at offset 0 selects a state model, and the int at
 * offset 4 holds the state within that model. OwnedAnnotStatesHandle adds the delete-on-dispose
 * flag on top of AnnotStatesHandle. ClrAnnotStates passes false for that flag, so disposal leaves
 * the native object alive. State converts the offset-4 value to and from an overlapping struct,
 * based on the current model.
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
				public abstract class OwnedAnnotStatesHandle : AnnotStatesHandle
				{
					private bool mNeedRelease;

					unsafe public OwnedAnnotStatesHandle(global::renviTra.AnnotStates* ptr, [MarshalAs(UnmanagedType.U1)]  bool needRelease) : base(ptr)
					{
						this.mNeedRelease = needRelease;
					}

					unsafe private void ReleaseOnFinalize()
					{
						if (this.mNeedRelease)
						{
						global::renviTra.Module1.delete((void*)GetPointer());
						}
						this.mNeedRelease = false;

					}


					unsafe private void Release()
					{
						if (this.mNeedRelease)
						{
						global::renviTra.Module1.delete((void*)GetPointer());
						}
						this.mNeedRelease = false;

					}

					/// <summary>
					/// Release runs while the base pointer is still set, and the finally lets the
					/// base clear it even if delete throws.
					/// </summary>
					protected override void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
					{
						if (disposing)
						{
							try
							{
							Release();
							return;
							}
							finally
							{
							 base.Dispose(true);
							}
						}
						try
						{
						ReleaseOnFinalize();
						return;
						}
						finally
						{
						 base.Dispose(false);
						}

					}
				}
			}


		}

	}
}

namespace nsPDFEditor_CLR
{
	public partial class ClrAnnotStates : global::renviTra.nsPdfEditor.Interop.detail.OwnedAnnotStatesHandle
	{
		unsafe public ClrAnnotStates(global::renviTra.AnnotStates* ins) : base(ins, false)
		{
		}

		/// <summary>
		/// All three enums share offset 0, so writing one overwrites the others; only the member
		/// that matches StateModel carries meaning.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Pack = 8)]
		public struct States
		{
			[FieldOffset(0)]
			public ClrMarkStateEnum MarkState;
			[FieldOffset(0)]
			public ClrReviewStateEnum ReviewState;
			[FieldOffset(0)]
			public ClrMigarationStateEnum MigarationState;
		}

		unsafe public bool Valid
		{
			// Only the Unknown model counts as invalid; any other int, even one outside the enum,
			// returns true.
			[return: MarshalAs(UnmanagedType.U1)]
			get{			if ((ClrStateModelEnum)(*(int*)GetReference()) == ClrStateModelEnum.Unknown)
{
				return false;
		}

		return true;}
		}

		unsafe public ClrStateModelEnum StateModel
		{
			get{			return (ClrStateModelEnum)(*(int*)GetReference());}
			set{*(int*)GetReference() = (int)value;}
		}

		unsafe public States State
		{
			get
			{
				// For Unknown or any unlisted model, the switch leaves this zero-filled struct
				// unchanged.
				States state = new States();
			switch ((ClrStateModelEnum)(*(int*)GetReference()))
			{
			case ClrStateModelEnum.Marked:
			{
				state.MarkState = (ClrMarkStateEnum)(*(int*)((nint)GetReference() + 4));
				break;
			}
			case ClrStateModelEnum.Review:
			{
				state.ReviewState = (ClrReviewStateEnum)(*(int*)((nint)GetReference() + 4));
				break;
			}
			case ClrStateModelEnum.MigarationStatus:
			{
				state.MigarationState = (ClrMigarationStateEnum)(*(int*)((nint)GetReference() + 4));
				break;
			}
			default:
			{
				break;
			}
			}
			return state;
			}

			set
			{
				// The setter reads the stored model to choose which member of value to write, so
				// StateModel must be set first. For example, with model Review it writes
				// value.ReviewState to offset 4, and under Unknown it writes nothing.
				global::renviTra.AnnotStates* states = GetReference();
			switch ((ClrStateModelEnum)(*(int*)states))
			{
			case ClrStateModelEnum.Marked:
			{
				*(int*)((nint)states + 4) = (int)value.MarkState;
				break;
			}
			case ClrStateModelEnum.Review:
			{
				*(int*)((nint)states + 4) = (int)value.ReviewState;
				break;
			}
			case ClrStateModelEnum.MigarationStatus:
			{
				*(int*)((nint)states + 4) = (int)value.MigarationState;
				break;
			}
			default:
			{
				break;
			}
			}
			}

		}

		unsafe private global::renviTra.AnnotStates* mAnnotStates
		{
			get{			return GetReference();}
		}
	}
}

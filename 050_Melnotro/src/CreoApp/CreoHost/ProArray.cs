/*
 * Wraps a native array handle from the host library so managed code can size, read, write and
 * enumerate its elements. The handle is either passed in or made by a native allocator, and it
 * goes to the base type together with the native free function. Two private flags, chosen at
 * construction, decide which native getter and setter pair the indexer uses: model-item,
 * cabling-parameter or plain. The nested enumerator walks indices through the indexer and ItemPtr,
 * and it reads Count again on every step.
 */
namespace CreoApp.CreoHost
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    
    public class ProArray : CreoApiObject, IEnumerable<Tuple<IntPtr, IntPtr>>
    {
        /// <summary>
        /// Wraps an existing native array. The flags decide how the indexer reads and writes
        /// elements, and the native free function goes to the base alongside the handle.
        /// </summary>
        public ProArray(IntPtr ptr, bool modelitemsarray = false, bool cableparamarray = false) : base(ptr, ApiDelete)
        {
            this.modelitemsarray = modelitemsarray;
            this.cableparamarray = cableparamarray;
        }

        /// <summary>
        /// Allocates a new native array of n_objs elements of obj_size bytes each. Both flags stay
        /// false, so the indexer uses the plain ItemGet and ItemSet calls. ProRouting builds its
        /// selection lists this way, with obj_size equal to IntPtr.Size.
        /// </summary>
        public ProArray(int n_objs, int obj_size, int reallocation_size) : base(Alloc(n_objs, obj_size, reallocation_size), ApiDelete)
        {
        }

        /// <summary>
        /// Allocates through the model-item allocator, which takes no element size, and marks the
        /// array so the indexer uses the model-item accessors.
        /// </summary>
        public ProArray(int n_objs, int reallocation_size) : base(AllocModelItems(n_objs, reallocation_size), ApiDelete)
        {
            this.modelitemsarray = true;
        }

        /// <summary>
        /// Both reads and writes go to the native side on every access and nothing is cached, so
        /// the enumerator sees a new length at once.
        /// </summary>
        public int Count
        {
            get
            {
                return SizeGet(this.Handle);
            }
            set
            {
                SizeSet(this.Handle, value);
            }
        }

        /// <summary>
        /// The flags are tested in order, so if both were set the model-item accessor would win
        /// over the cabling-parameter one.
        /// </summary>
        public IntPtr this[int idx]
        {
            get 
            {
                if (this.modelitemsarray)
                    return GeItemModelItem(idx);
                if (this.cableparamarray)
                    return ItemGetCablingParam(this.Handle, idx);
                return ItemGet(this.Handle, idx);
            }
            // Uses the same precedence as the getter: model-item first, then cabling-parameter,
            // then plain.
            set 
            {
                if (this.modelitemsarray)
                    ItemSetModelItem(this.Handle, idx,value);
                else if (this.cableparamarray)
                    ItemSetCablingParam(this.Handle, idx, value);
                else
                    ItemSet(this.Handle, idx,value);
            }
        }

        /// <summary>
        /// Returns the address reported by the native ItemGetPtr call rather than the element
        /// value; the enumerator pairs it with the indexer value.
        /// </summary>
        public IntPtr ItemPtr(int idx)
        {
            return ItemGetPtr(this.Handle, idx);
        }

        /// <summary>
        /// Lets the caller give the element size for the native lookup at idx, whatever the flags
        /// say.
        /// </summary>
        public IntPtr GetItemOfSize(int idx, int itemsize)
        {
            return ItemGetOfSize(this.Handle, idx,itemsize);
        }

        /// <summary>
        /// Calls the model-item getter directly, whatever the flags say; the indexer routes here
        /// when modelitemsarray is set.
        /// </summary>
        public IntPtr GeItemModelItem(int idx)
        {
            return ItemGetModelItem(this.Handle, idx);
        }

        /// <summary>
        /// Reads element idx through the native assembly-component-path accessor, whatever the
        /// flags say.
        /// </summary>
        public IntPtr AsmcomppatItemPtr(int idx)
        {
            return ItemAsmcomppathPtrGet(this.Handle, idx);
        }

        public IEnumerator<Tuple<IntPtr,IntPtr>> GetEnumerator()
        {
            return new ItemEnum(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new ItemEnum(this);
        }

        /// <summary>
        /// Removes n_objects elements starting at index, and returns true only when the native call
        /// returns 0.
        /// </summary>
        public bool Remove(int index, int n_objects)
        {
            return ObjectRemove(this.Handle, index, n_objects) == 0;
        }

        /// <summary>
        /// Cursor over indices 0 to Count-1 that yields pairs of the indexer value and the ItemPtr
        /// address.
        /// </summary>
        public class ItemEnum : IEnumerator<Tuple<IntPtr, IntPtr>>
        {
            private ProArray array;
            /// <summary>
            /// Starts before the first element, so the first MoveNext lands on index 0.
            /// </summary>
            private int idx = -1;
            internal ItemEnum(ProArray array)
            {
                this.array = array;
            }

            /// <summary>
            /// Each read builds a new tuple from two native calls at the current index. Reading
            /// before the first MoveNext passes -1 to both calls.
            /// </summary>
            public Tuple<IntPtr, IntPtr> Current
            {
                get
                {
                    return new Tuple<IntPtr, IntPtr>(this.array[this.idx], this.array.ItemPtr(this.idx));
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return new Tuple<IntPtr, IntPtr>(this.array[this.idx], this.array.ItemPtr(this.idx));
                }
            }

            public void Dispose()
            {
                this.idx = 0;
            }

            /// <summary>
            /// Count is read again on every call. With Count 3, idx goes from -1 to 0, 1 and 2,
            /// then the next call finds 2 &lt; 2 false and stops. With Count 0, the first call
            /// finds -1 &lt; -1 false, so nothing is yielded.
            /// </summary>
            public bool MoveNext()
            {
               if (idx < array.Count-1)
                {
                    this.idx++; return true;
                }
               else return false;
            }

            /// <summary>
            /// Puts the cursor back before the first element, the same state a new enumerator
            /// starts in.
            /// </summary>
            public void Reset()
            {
                this.idx = -1;
            }
        }

        /// <summary>
        /// Set only by the constructors; these flags fix which native accessor pair the indexer
        /// uses.
        /// </summary>
        private bool modelitemsarray;
        private bool cableparamarray;

        /// <summary>
        /// Native entry points in the host library, all cdecl. Remove treats an ObjectRemove result
        /// of 0 as success.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr Alloc(int n_objs, int obj_size, int reallocation_size);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_AllocModelItems", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr AllocModelItems(int n_objs, int reallocation_size);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ItemGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ItemGet(IntPtr handle, int index);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ItemGetPtr", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ItemGetPtr(IntPtr handle, int index);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ItemAsmcomppathPtrGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ItemAsmcomppathPtrGet(IntPtr handle, int index);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ObjectAdd", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ObjectAdd(IntPtr handle, int index, int n_objects, IntPtr pobject);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ObjectRemove", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ObjectRemove(IntPtr handle, int index, int n_objects);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_SizeSet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int SizeSet(IntPtr handle, int size);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_SizeGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int SizeGet(IntPtr handle);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ItemGetOfSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ItemGetOfSize(IntPtr handle, int index, int itemsize);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ItemGetModelItem", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ItemGetModelItem(IntPtr handle, int index);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ItemSet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ItemSet(IntPtr handle, int index, IntPtr value);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ItemSetModelItem", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ItemSetModelItem(IntPtr handle, int index, IntPtr value);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ItemGetCablingParameter", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ItemGetCablingParam(IntPtr handle, int index);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_ItemSetCablingParameter", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ItemSetCablingParam(IntPtr handle, int index, IntPtr value);

    }
}

/*
 * Wraps one late-bound COM object and arranges wrappers in an ownership tree. A wrapper takes its
 * COM reference either from CreateInstance or from a constructor given a raw RCW or another
 * wrapper. The parent then registers the new wrapper with AttachComponent. Dispose works down the
 * tree: it unlinks the wrapper from its owner, disposes its children, then releases the RCW until
 * its count reaches zero. Calls go through reflection's InvokeMember by member name, and any
 * failure is rethrown as an ApplicationException that names the wrapper class and the member.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ComExcel
{
    // Inheriting Class must implement Constructor
    internal class ComObjectBase : IDisposable
    {
        /// <summary>
        /// Other wrappers read this to pass the raw RCW as an argument to a COM call, as in
        /// Range(cell1, cell2) or Copy(destination).
        /// </summary>
        public  object ComObject { get { return _comObject; } }
        /// <summary>
        /// Disposal is recorded only by nulling _comObject, so this is also true for a wrapper
        /// built with the parameterless constructor before CreateInstance has run.
        /// </summary>
        public  bool IsDisposed { get { return (_comObject == null); } }

        private const string TYPENAME_COMOBJECT = "__ComObject";

        private object         _comObject;
        /// <summary>
        /// The wrapper whose component list holds this one. Dispose clears it after unlinking.
        /// </summary>
        private ComObjectBase  _owner;

        /// <summary>
        /// Child wrappers that are disposed together with this one. Only AttachComponent adds to
        /// it, and PurgeComponent removes from it.
        /// </summary>
        private List<ComObjectBase>
                _components = new List<ComObjectBase>();

        /// <summary>
        /// Leaves no COM object. A derived class must call CreateInstance before any late-bound
        /// call can reach COM.
        /// </summary>
        public ComObjectBase()
        {
        }

        // Copy Constructor
        public ComObjectBase(Object source , ComObjectBase owner) : this()
        {
            _owner = owner;

            if (Marshal.IsComObject(source)) {
                _comObject = source;
            }
            else if (source is ComObjectBase) {
                _comObject = ((ComObjectBase)source).ComObject;
            }
            else {
                // GetProperty returns a boxed false on a disposed parent, so building a child
                // wrapper from a disposed parent ends here.
                throw new ApplicationException("Source is not COM object.");
            }
        }

        /// <summary>
        /// The order is: unlink from the owner, dispose the children, then release this RCW.
        /// Children therefore let go of their COM references before their parent does.
        /// </summary>
        public virtual void Dispose()
        {
            if (_owner != null) {
                // Unlinking first means the owner's later Dispose no longer sees this wrapper, so
                // it is not disposed a second time.
                _owner.PurgeComponent(this);
                _owner = null;
            }

            // The loop runs over a copy because each child's Dispose calls PurgeComponent on this
            // wrapper, which would otherwise change _components during the loop.
            foreach(var child in _components.ToArray()) {
                if (child != null) child.Dispose();
            }
            _components.Clear();

            // ReleaseComObject returns the remaining count, so the loop runs until it reaches 0.
            // For example, a count of 3 goes to 2 on the first call, then to 1 and 0 inside the
            // loop.
            if (_comObject != null) {
                // RCW Release and Check
                if (Marshal.ReleaseComObject(_comObject) > 0) {
                    while(Marshal.ReleaseComObject(_comObject) > 0) {};
                }

                // Once this is null, IsDisposed becomes true, and InvokeMethod, GetProperty and
                // SetProperty skip the COM call.
                _comObject = null;
            }
        }

        /// <summary>
        /// Removes only the first matching entry. A child that is not in the list is ignored.
        /// </summary>
        public void PurgeComponent(ComObjectBase child)
        {
            var index = _components.IndexOf(child);
            if (index >= 0) {
                _components.RemoveAt(index);
            }
        }

        #region protected method
        /// <summary>
        /// Allowed only while no COM object is held, and a second call throws. An unregistered
        /// ProgID makes creation throw, which XLApplication turns into its own message.
        /// </summary>
        protected void CreateInstance(string progID)
        {
            if (_comObject == null) {
                var typed = Type.GetTypeFromProgID(progID);
                _comObject = Activator.CreateInstance(typed);
            }
            else {
                throw new AccessViolationException("Object is created.");
            }
        }

        protected void AttachComponent(ComObjectBase child)
        {
            // Duplicates are skipped, so a child attached twice is still disposed only once by
            // this owner.
            if (!_components.Contains(child)) {
                _components.Add(child);
            }
        }

        /// <summary>
        /// Returns null when disposed. Otherwise it returns whatever COM hands back, which callers
        /// either cast or wrap as a child.
        /// </summary>
        protected Object InvokeMethod(
            string    name ,
            Object[]  args)
        {
            object ret = null;
            if (_comObject != null) {
                try {
                    ret = _comObject.GetType().InvokeMember(
                        name ,
                        BindingFlags.InvokeMethod ,
                        null ,
                        _comObject ,
                        args);
                }
                catch (Exception) {
                    throw new ApplicationException(string.Format("{0}: Failed to \"{1}\" method." , GetType().Name , name));
                }
            }

            return ret;
        }

        /// <summary>
        /// On a disposed wrapper this returns a boxed false instead of calling COM, so a bool
        /// getter then reads false.
        /// </summary>
        protected Object GetProperty(
            string    name ,
            Object[]  args)
        {
            var ret = (object)false;
            if (_comObject != null) {
                try {
                    ret = _comObject.GetType().InvokeMember(
                        name ,
                        BindingFlags.GetProperty ,
                        null ,
                        _comObject ,
                        args);
                }
                catch (Exception) {
                    throw new ApplicationException(string.Format("{0}: Failed to get \"{1}\" property." , GetType().Name , name));
                }
            }
            return ret;
        }

        protected void SetProperty(
            string name ,
            Object value)
        {
            // On a disposed wrapper the value is dropped without any error. Otherwise it is sent
            // as the single argument of a property put.
            if (_comObject != null) {
                try {
                    _comObject.GetType().InvokeMember(
                        name ,
                        BindingFlags.SetProperty ,
                        null ,
                        _comObject ,
                        new Object[]{ value });
                }
                catch (Exception) {
                    throw new ApplicationException(string.Format("{0}: Failed to set \"{1}\" property." , GetType().Name , name));
                }
            }
        }
        #endregion
    }
}

/*
 * Drives COM objects by late binding. ObjDriver wraps an object, reads its properties and calls
 * its methods by name through reflection, and wraps each result in a new driver so calls can be
 * chained. CollectionObjDriver adds zero-based access to one-based Item collections.
 * PowerPointTypeImporter loads the PowerPoint interop assembly from the program's folder on
 * demand; the HWND reader and the event subscription helpers use its types to find the property
 * and the event interface.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Shared.Logger;

namespace Shared.Utils
{
    public class ObjDriver : IDisposable
    {
        /// <summary>
        /// Shared with any driver built by the copy constructor; Dispose sets it to null, after
        /// which IsValid is false.
        /// </summary>
        protected internal Object Object;

        public ObjDriver(Object o)
        {
            Object = o;
        }

        /// <summary>
        /// Copies only the reference, so both drivers point at the same object and each one's
        /// Dispose calls ReleaseComObject on it.
        /// </summary>
        public ObjDriver(ObjDriver obj)
        {
            Object = obj.Object;
        }

        /// <summary>
        /// theObject must be a COM object, since ReleaseComObject throws ArgumentException for
        /// other objects; the ref parameter clears the caller's field, so a second call returns at
        /// once.
        /// </summary>
        public static void DisposeObject(ref object theObject)
        {
            if (theObject == null)
                return;

            Marshal.ReleaseComObject(theObject);
            theObject = null;
        }

        public Object GetProperty(string name)
        {
            Object cur =
                Object.GetType().InvokeMember(name, BindingFlags.GetProperty, null, Object, null);
            return cur;
        }

        /// <summary>
        /// Wraps the result even when it is null, so callers check IsValid on the returned driver.
        /// </summary>
        public ObjDriver _GetProperty(string name)
        {
            return new ObjDriver(GetProperty(name));
        }

        public Object Invoke(string name)
        {
            return Invoke(name, new object[0]);
        }

        public Object Invoke(string name, Object[] args)
        {
            Object cur = Object.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, Object, args);
            return cur;
        }

        public ObjDriver _Invoke(string name)
        {
            return _Invoke(name, new object[0]);
        }

        public ObjDriver _Invoke(string name, Object[] args)
        {
            return new ObjDriver(Invoke(name, args));
        }

        public bool IsValid
        {
            get { return Object != null; }
        }

        public virtual void Dispose()
        {
            DisposeObject(ref Object);
        }
    }

    public static class ObjDriverExtension
    {
        /// <summary>
        /// Reads HWND through the PropertyInfo of className's interop type rather than by
        /// InvokeMember, and returns 0 when the driver is null or holds no object.
        /// </summary>
        internal static Int32 GetHWND(this ObjDriver driver, string className)
        {
            if (driver == null || !driver.IsValid)
                return 0;

            var classTyp = PowerPointTypeImporter.CreateType(className);
            var propInfo = classTyp.GetProperty("HWND");
            return (Int32)propInfo.GetValue(driver.Object, null);
        }

        internal static String GetFullName(this ObjDriver driver)
        {
            if (driver == null || !driver.IsValid)
                return String.Empty;

            return (string)driver.GetProperty("FullName");
        }
    }

    public class CollectionObjDriver : ObjDriver
    {
        /// <summary>
        /// Read once at construction and never refreshed, so later additions or removals in the
        /// collection are not reflected in Count or in GetItem's bounds.
        /// </summary>
        protected int Length;

        private void ReadLength()
        {
            try
            {
                // A null Count and any exception both leave Length at 0, which makes GetItem
                // return null for every index.
                Length = Convert.ToInt32(GetProperty("Count") ?? 0);
            }
            catch
            {
                Length = 0;
            }
        }

        public CollectionObjDriver(Object o)
            : base(o)
        {
            ReadLength();
        }

        public CollectionObjDriver(ObjDriver o)
            : base(o)
        {
            ReadLength();
        }

        public int Count
        {
            get { return Length; }
        }

        public ObjDriver GetItem(int idx)
        {
            // Callers index from zero but Item is called one-based: with Length 3, idx 0 calls
            // Item(1), idx 2 calls Item(3), and idx 3 or -1 give null.
            int i = idx + 1;
            if (i <= 0 || i > Length)
                return null;

            return _Invoke("Item", new object[] {i });
        }
    }

    public static class PowerPointTypeImporter
    {
        #region Variables
        /// <summary>
        /// Stays null until a load succeeds, so a failed load is tried again on every later
        /// CreateType call.
        /// </summary>
        private static Assembly PowerPntAssembly = null;
        private static Logger.Logger logger = new Logger.Logger(typeof(PowerPointTypeImporter));

        const String AssemblyDllName = "Microsoft.Office.Interop.PowerPoint.dll";
        const String AssemblyNamespace = "Microsoft.Office.Interop.PowerPoint";
        #endregion

        #region Methods
        private static void Load()
        {
            if (PowerPntAssembly == null)
            {
                try
                {
                    // The interop assembly is loaded from the folder of the executing assembly by
                    // explicit path.
                    var path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    var pathToPowerPnt = System.IO.Path.Combine(path, AssemblyDllName);
                    PowerPntAssembly = Assembly.LoadFrom(pathToPowerPnt);

                    logger.info("loading of " + PowerPntAssembly.FullName + ", from " + pathToPowerPnt + " - done");
                }
                catch(Exception e)
                {
                    Console.WriteLine(e);
                    logger.error(e);

                    logger.info("loading of Microsoft.Office.Interop.PowerPoint.dll - failed");
                }
            }
        }

        /// <summary>
        /// Returns null when the assembly failed to load or the type name is unknown, since
        /// Assembly.GetType returns null in that case.
        /// </summary>
        public static object Create(String className)
        {
            var typ = CreateType(className);
            if (typ != null)
            {
                return Activator.CreateInstance(typ);
            }

            return null;
        }

        public static Type CreateType(String className)
        {
            Load();

            if (PowerPntAssembly == null)
                return null;

            return PowerPntAssembly.GetType(AssemblyNamespace + "." + className);
        }
        #endregion
    }

    public static class PowerPntApplicationEventExtension
    {
        #region Variables
        const String ApplicationClassName = "Application";
        const String ApplicationEventClassName = "EApplication_Event";
        /// <summary>
        /// Cached once found; while it is null, each GetEvent call looks it up again.
        /// </summary>
        private static Type EventInterface = null;
        #endregion

        #region Methods
        private static void Load()
        {
            if (EventInterface != null)
                return;

            var applicationType = PowerPointTypeImporter.CreateType(ApplicationClassName);

            EventInterface = applicationType != null ? applicationType.GetInterface(ApplicationEventClassName) : null;
        }

        internal static EventInfo GetEvent(String eventName)
        {
            Load();

            if (EventInterface == null)
                return null;

            return EventInterface.GetEvent(eventName);
        }

        public static void Subscribe(this ObjDriver app, String eventName, MethodInfo methodInfo)
        {
            EventManagement(app, eventName, methodInfo, true);
        }

        public static void Unsubscribe(this ObjDriver app, String eventName, MethodInfo methodInfo)
        {
            EventManagement(app, eventName, methodInfo, false);
        }

        private static void EventManagement(ObjDriver app, String eventName, MethodInfo methodInfo, bool isSubscribe)
        {
            var eventInfo = GetEvent(eventName);
            if (eventInfo != null && eventInfo.EventHandlerType != null)
            {
                if (app != null && app.IsValid)
                {
                    // The delegate is bound to the driver itself as its target, so methodInfo must
                    // be callable on an ObjDriver; the handler is then attached to the wrapped COM
                    // object.
                    var subscribe = Delegate.CreateDelegate(eventInfo.EventHandlerType, app, methodInfo);
                    if (isSubscribe)
                    {
                        eventInfo.AddEventHandler(app.Object, subscribe);
                    }
                    else
                    {
                        // A newly built delegate with the same target and method compares equal to
                        // the one added, which lets RemoveEventHandler find it.
                        eventInfo.RemoveEventHandler(app.Object, subscribe);
                    }
                }
            }
        }

        #endregion
    }
}

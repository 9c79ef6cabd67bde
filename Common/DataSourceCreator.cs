/*
 * Builds a run-time class with one object-typed read/write property per distinct cell key of a set
 * of GridDataRow dictionaries, then copies each row into an instance and returns them in a typed
 * List. ToDataSource gathers the keys and fills the list, and CreateRowType emits the class into
 * one dynamic module that all calls share and that is created on first use. Each call defines a
 * new class, and a Run-only dynamic assembly keeps it for the life of the application domain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace IxtaVel.Common
{
    /// <summary>
    /// Turns report rows into objects that a grid can bind: a grid binds only to CLR properties,
    /// so a type with one property per cell key is built at run time for each set of rows.
    /// </summary>
    public static class DataSourceCreator
    {
        /// <summary>
        /// Created once, under the lock in CreateRowType, and then reused for every row type.
        /// </summary>
        private static ModuleBuilder objModuleBuilder;
        /// <summary>
        /// Makes each emitted type name unique in the module: the first call gives GridRow1, the
        /// next GridRow2; it is only read and raised under the lock.
        /// </summary>
        private static int intTypeCount;

        /// <summary>
        /// Returns a list of objects, one per row, whose properties carry the row's values.
        /// </summary>
        public static IEnumerable ToDataSource(IEnumerable<GridDataRow> lstRows)
        {
            // Union of the keys of all rows in first-met order, so a key that only some rows have
            // still gets a property. For example, rows {A, B} and {B, C} give A, B, C. lstRows is
            // enumerated twice, so it must yield the same rows both times.
            List<string> lstKeys = new List<string>();
            foreach (GridDataRow row in lstRows)
            {
                foreach (string strKey in row.Keys)
                {
                    if (!lstKeys.Contains(strKey))
                        lstKeys.Add(strKey);
                }
            }

            // Keys become property names as they stand, so each must be a valid member name, such
            // as "_Cancel".
            Type rowType = CreateRowType(lstKeys);
            // The list's element type is the emitted class rather than object, so its element type
            // carries the properties even when there are no rows.
            IList lstSource = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(rowType));
            foreach (GridDataRow row in lstRows)
            {
                // No constructor is defined on the TypeBuilder, so the runtime supplies a public
                // parameterless one.
                object objItem = Activator.CreateInstance(rowType);
                foreach (KeyValuePair<string, object> cell in row)
                    rowType.GetProperty(cell.Key).SetValue(objItem, cell.Value, null);
                lstSource.Add(objItem);
            }
            return lstSource;
        }

        private static Type CreateRowType(List<string> lstKeys)
        {
            // Serializes module creation and the counter when several threads build types at once.
            lock (typeof(DataSourceCreator))
            {
                if (objModuleBuilder == null)
                {
                    AssemblyBuilder objAssembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("IxtaVel.Common.GridRows"), AssemblyBuilderAccess.Run);
                    objModuleBuilder = objAssembly.DefineDynamicModule("IxtaVel.Common.GridRows");
                }
                intTypeCount++;
                TypeBuilder objType = objModuleBuilder.DefineType("IxtaVel.Common.GridRow" + intTypeCount, TypeAttributes.Public | TypeAttributes.Class);
                // These are the attributes that compilers give property accessors.
                MethodAttributes accessorAttributes = MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig;
                foreach (string strKey in lstKeys)
                {
                    // Private backing field "m" plus the key, holding the cell value as object.
                    FieldBuilder objField = objType.DefineField("m" + strKey, typeof(object), FieldAttributes.Private);
                    PropertyBuilder objProperty = objType.DefineProperty(strKey, PropertyAttributes.None, typeof(object), null);

                    MethodBuilder objGetter = objType.DefineMethod("get_" + strKey, accessorAttributes, typeof(object), Type.EmptyTypes);
                    ILGenerator ilGet = objGetter.GetILGenerator();
                    // Getter body: load this, load the field, return it.
                    ilGet.Emit(OpCodes.Ldarg_0);
                    ilGet.Emit(OpCodes.Ldfld, objField);
                    ilGet.Emit(OpCodes.Ret);
                    objProperty.SetGetMethod(objGetter);

                    MethodBuilder objSetter = objType.DefineMethod("set_" + strKey, accessorAttributes, null, new Type[] { typeof(object) });
                    ILGenerator ilSet = objSetter.GetILGenerator();
                    // Setter body: load this and the value argument, then store the value into the
                    // field.
                    ilSet.Emit(OpCodes.Ldarg_0);
                    ilSet.Emit(OpCodes.Ldarg_1);
                    ilSet.Emit(OpCodes.Stfld, objField);
                    ilSet.Emit(OpCodes.Ret);
                    objProperty.SetSetMethod(objSetter);
                }
                // Finishes the type; it can be instantiated only after this.
                return objType.CreateType();
            }
        }
    }
}

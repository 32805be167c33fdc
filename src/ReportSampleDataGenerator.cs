/*
 * Builds sample report data by reflection, without any real source. With a null source request,
 * GetReportDataSources clears the output list and calls itself once per qualifying class name
 * found by GetAllClasses. With a class name, GetSampleData creates that many instances of the
 * class, fills each by its index and collects them in a strongly typed List<T>. The session, cache
 * and bitmap members hold no logic. A class whose data cannot be built is silently left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galmevo.SPReporting.Classes;
using System.Windows;
using System.Reflection;
using Adapa.Utils;

namespace Galmevo.SPReporting
{
    public class ReportSampleDataGenerator : IReportDataGenerator
    {

        /// <summary>
        /// Returns short names, not full names, of public classes in the given namespace of this
        /// assembly that derive from BaseReportItem and carry ReportDataSetAttribute.
        /// BaseReportItem itself is excluded by name.
        /// </summary>
        private static List<String> GetAllClasses(String nameSpace)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            List<String> lstAll = new List<String>();
            foreach (Type item in asm.GetTypes())
            {
                if (item.Name != "BaseReportItem")
                {
                    if ((item.IsPublic) && (item.IsClass) && (item.Namespace == nameSpace) && (typeof(BaseReportItem).IsAssignableFrom(item)))
                    {
                        if (System.Attribute.IsDefined(item, typeof(ReportDataSetAttribute)))
                        {
                            lstAll.Add(item.Name);
                        }
                    }
                }
            }
            return lstAll;
        }

        /// <summary>
        /// Returns a List&lt;T&gt; of the named class holding SampleSize() items, or null if the
        /// class is not found or any step throws; the catch turns every failure into null.
        /// </summary>
        private object GetSampleData(string name) 
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            try
            {
                // The name must be a short class name, because the namespace prefix is added here.
                object oReport = asm.CreateInstance("Galmevo.SPReporting.Classes." + name);
                if (oReport == null)
                {
                    return null;
                }
                // add dynamically generated strongly typed List to the contents
                Type listType = typeof(List<>);
                // The list is built on the runtime type, so the report data source sees typed rows
                // rather than List<object>.
                Type[] typeArgs = { oReport.GetType() };
                Type constructedListType = listType.MakeGenericType(typeArgs);
                Object result = Activator.CreateInstance(constructedListType);
                //declaring the a method added from dynamically List
                System.Reflection.MethodInfo addMethod = result.GetType().GetMethod("Add");
                BaseReportItem br = oReport as BaseReportItem;
                // Add multiple items to the list
                for (int i = 0; i < br.SampleSize(); i++)
                {
                    // Each row is a new instance populated with its own index; for example,
                    // SampleSize 3 gives rows populated with 0, 1 and 2.
                    object item = asm.CreateInstance("Galmevo.SPReporting.Classes." + name);
                    (item as BaseReportItem).SamplePopulate(i);
                    // invoke the add method to add to the list
                    addMethod.Invoke(result, new object[] { item });
                }
                return result;
            }
            catch
            {
                return null;
            }
        }
        #region IReportDataGenerator Members

        public void BeginReportingSession()
        {
        }

        public void EndReportingSession()
        {
        }

        public void ClearCachedData()
        {
        }

        public string MainWindowBitmapFilename { get; set; }

        public void GetReportDataSources(string sourceReq, List<ReportDataCollection> dataList, bool selectedOnly, object extraData)
        {
            // In single-name mode an unknown name or a failed build adds nothing, and the list is
            // not cleared, so results append.
            if (sourceReq != null)
            {
                // this will return a single report collection item
                object sampleData = GetSampleData(sourceReq);
                if (sampleData != null)
                {
                    dataList.Add(new ReportDataCollection(sourceReq, sampleData));
                    return;
                }
            }
            else
            {
                dataList.Clear();

                // this will return a list of all report collection items
                List<string> classlist = ReportSampleDataGenerator.GetAllClasses("Galmevo.SPReporting.Classes");
                foreach (String strClassName in classlist)
                {
                    // Each recursive call passes a non-null name, so the recursion is one level
                    // deep.
                    GetReportDataSources(strClassName, dataList, selectedOnly, extraData);
                }
            }
        }

        #endregion
    }
}

/*
 * Marker attribute for classes; carries no data, only its presence matters.
 */
using System;

namespace Galmevo.SPReporting
{
    [AttributeUsage(System.AttributeTargets.Class)]
    public class ReportDataSetAttribute : System.Attribute
    {
        public ReportDataSetAttribute()
        {
        }
    }
}

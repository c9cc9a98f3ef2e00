/*
 * Shared helpers for the accounting entities. GenerateResponse wraps a result in a ResponseAcc.
 * ConvertDataTable turns each DataRow of a query result into an object by calling GetItem, which
 * copies cells into public properties of the same name through reflection. IsNullable decides
 * which conversion path GetItem takes for each property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BravoFen.Model;

namespace BravoFen.AccountingEntitiy
{
    public abstract class BaseEntity
    {
        /// <summary>
        /// The defaults describe success: code 0, no error and an empty message. ParsianAccSetting
        /// passes a null result with hasError true when something fails.
        /// </summary>
        public ResponseAcc<T> GenerateResponse<T>(T res, int code = 0, bool hasError = false, string errorMessage = "")
        {
            var response = new ResponseAcc<T>()
            {
                Code = code,
                HasError = hasError,
                ErrorMessage = errorMessage,
                Response = res
            };
            return response;
        }


        /// <summary>
        /// Yields one item per row, in row order. A table with no rows gives an empty list.
        /// </summary>
        public List<T> ConvertDataTable<T>(DataTable dt)
        {
            List<T> data = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T item = GetItem<T>(row);
                data.Add(item);
            }
            return data;
        }


        public T GetItem<T>(DataRow dr)
        {
            Type temp = typeof(T);
            // T needs a public parameterless constructor. Columns match properties by exact,
            // case-sensitive name, so a column with no such property is skipped, and a property
            // with no column keeps its default. For example, a decimal Remain cell of 12.5 lands
            // in a double Remain property as 12.5 through Convert.ChangeType.
            T obj = Activator.CreateInstance<T>();

            foreach (DataColumn column in dr.Table.Columns)
            {
                foreach (var pro in temp.GetProperties())
                {
                    // A nullable property gets null for DBNull, else the cell converted to its
                    // underlying type.
                    if (IsNullable(pro.PropertyType))
                    {
                        if (pro.Name == column.ColumnName)
                            pro.SetValue(obj, dr[column.ColumnName] == DBNull.Value ? null : Convert.ChangeType(dr[column.ColumnName], Nullable.GetUnderlyingType(pro.PropertyType)), null);
                        else
                            continue;
                    }
                    else
                    {
                        var val = dr[column.ColumnName];
                        if (val == DBNull.Value)
                        {
                            // A null cell becomes the property type's default: 0 for numbers,
                            // null for a string.
                            val = pro.PropertyType.IsValueType ? Activator.CreateInstance(pro.PropertyType) : null;
                        }

                        if (pro.Name == column.ColumnName)
                            pro.SetValue(obj, Convert.ChangeType(val, pro.PropertyType), null);
                        else
                            continue;
                    }
                }
            }
            return obj;
        }


        public bool IsNullable(Type type)
        {
            // True only for Nullable<T> value types such as int?. A string property counts as not
            // nullable and takes the default-value path.
            return Nullable.GetUnderlyingType(type) != null;
        }

    }
}

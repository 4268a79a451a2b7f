/*
 * Lists products and widens the search filter built by the base form. Search first lets the base
 * build strWhere, then ORs in LIKE matches on seven more product columns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Stone.Common;
using Stone.Entity;

namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// 产品信息管理
    /// </summary>
    public class frmProduct : Stone.WinModule.frmBaseMain
    {
        private IContainer components = null;

        public frmProduct()
        {
            InitializeComponent();
        }

        public override void Search(string code)
        {
            base.Search(code);
            // Doubling single quotes keeps the term inside the SQL literal, so O'Neil becomes
            // O''Neil. A null code becomes empty, which gives '%%' and matches every non-null
            // value.
            string safeCode = (code ?? "").Replace("'", "''");
            // The clauses are appended with "or", so they widen whatever condition base.Search
            // already placed in strWhere.
            strWhere += " or [Name] like '%" + safeCode + "%'";
            strWhere +=" or [Model] like '%" + safeCode + "%'";
            strWhere +=" or [UnitName] like '%" + safeCode + "%'";
            strWhere +=" or [CarModelName] like '%" + safeCode + "%'";
            strWhere +=" or [Deploy] like '%" + safeCode + "%'";
            strWhere +=" or [ColorName] like '%" + safeCode + "%'";
            strWhere +=" or [TypeName] like '%" + safeCode + "%'";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

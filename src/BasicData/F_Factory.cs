/*
 * Builds the detail form for a kind of basic data by matching the type string in an F_Base against
 * a fixed list of names. A match creates a new form of the matching class, stores the F_Base in
 * its m_Base field and returns it as frmBaseMainDetail, so callers handle one base form type
 * whatever the kind. A type string not in the list, null included, ends in an exception rather
 * than a default form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Stone.Entity;
using Gm_WMS.DataAccess.DataService;
using Stone.WinBiz.BasicData;

namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// Holds no state, so the static method needs no instance.
    /// </summary>
    public class F_Factory
    {
        /// <summary>
        /// 显示明细视图
        /// </summary>
        /// <param name="f_base"></param>
        public static frmBaseMainDetail ShowMainDetail(F_Base f_base)
        {
            // The == comparison is ordinal and case-sensitive, so "appconfig" or "Appconfig " with
            // a trailing space matches nothing and reaches the exception; f_base itself must not
            // be null, because its type is read before any check.
            if (f_base.type == "Appconfig")
            {
                frmAppconfigDetail f = new frmAppconfigDetail();
                // Every branch sets m_Base before returning, so the form comes back already bound
                // to the F_Base passed in.
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "OptionBOM")
            {
                frmOptionBOMDetail f = new frmOptionBOMDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "ModunoABase")
            {
                frmModunoABaseDetail f = new frmModunoABaseDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "ModunoMBase")
            {
                frmModunoMBaseDetail f = new frmModunoMBaseDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "ProdnoBase")
            {
                frmProdnoBaseDetail f = new frmProdnoBaseDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "ProdnoRule1")
            {
                frmProdnoRule1Detail f = new frmProdnoRule1Detail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "ProdnoRule2")
            {
                frmProdnoRule2Detail f = new frmProdnoRule2Detail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "BOM")
            {
                // Whole-string equality keeps "BOM" apart from "OptionBOM", so the order of these
                // two tests does not matter.
                frmBomDetail f = new frmBomDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "ModunoAM")
            {
                frmModunoAMDetail f = new frmModunoAMDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "TTZ_Rule")
            {
                frmTTZ_RuleDetail f = new frmTTZ_RuleDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "CarModel")
            {
                frmCarModelDetail f = new frmCarModelDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "Color")
            {
                frmColorDetail f = new frmColorDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "ColorPart")
            {
                frmColorPartDetail f = new frmColorPartDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "Part_ValidityDays")
            {
                frmPart_ValidityDaysDetail f = new frmPart_ValidityDaysDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "FGPartSuffix")
            {
                frmFGPartSuffixDetail f = new frmFGPartSuffixDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "Product")
            {
                frmProductDetail f = new frmProductDetail();
                f.m_Base = f_base;
                return f;
            }
            else if (f_base.type == "Emp")
            {
                // This is the last known type; any other string falls to the throw below, so a new
                // kind of data needs its own branch before its form can be opened.
                frmEmpDetail f = new frmEmpDetail();
                f.m_Base = f_base;
                return f;
            }
            else
                throw new Exception("未找到定义的明细窗口");
        }
    }
}

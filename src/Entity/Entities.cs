/*
 * Ties each table name to EntityBase, so every class here builds the same query, insert, update
 * and delete SQL against its own table. The parameterless constructor goes through EntityBase(),
 * which makes a new LocalDBService for that instance. The LocalDBService constructor keeps the
 * caller's instance instead, so several entities share one connection and transaction. TableName
 * is assigned in the constructor body, after the base constructor runs, so it is set before any
 * member builds SQL.
 */
using Gm_WMS.DataAccess.DataService;

namespace Stone.Entity
{
    // 每张表一个实体；两个构造函数，第二个共用调用方的连接和事务。
    public class Entity_t_Product : EntityBase
    {
        /// <summary>
        /// Goes through EntityBase(), so this instance has its own connection and never sees a
        /// transaction begun on another LocalDBService.
        /// </summary>
        public Entity_t_Product() { TableName = "t_Product"; }
        /// <summary>
        /// Pass the LocalDBService on which BeginTrans was called, so that changes made here commit
        /// or roll back together with those of the other entities built on it.
        /// </summary>
        public Entity_t_Product(LocalDBService db) : base(db) { TableName = "t_Product"; }
    }

    /// <summary>
    /// Add returns the inserted row only when the table has an identity column named ID, because
    /// the row is read back with [ID]=SCOPE_IDENTITY().
    /// </summary>
    public class Entity_t_Unit : EntityBase
    {
        public Entity_t_Unit() { TableName = "t_Unit"; }
        public Entity_t_Unit(LocalDBService db) : base(db) { TableName = "t_Unit"; }
    }

    public class Entity_t_Color : EntityBase
    {
        public Entity_t_Color() { TableName = "t_Color"; }
        public Entity_t_Color(LocalDBService db) : base(db) { TableName = "t_Color"; }
    }

    public class Entity_t_CarModel : EntityBase
    {
        public Entity_t_CarModel() { TableName = "t_CarModel"; }
        public Entity_t_CarModel(LocalDBService db) : base(db) { TableName = "t_CarModel"; }
    }

    public class Entity_t_Location : EntityBase
    {
        public Entity_t_Location() { TableName = "t_Location"; }
        public Entity_t_Location(LocalDBService db) : base(db) { TableName = "t_Location"; }
    }

    public class Entity_t_ProductType : EntityBase
    {
        public Entity_t_ProductType() { TableName = "t_ProductType"; }
        public Entity_t_ProductType(LocalDBService db) : base(db) { TableName = "t_ProductType"; }
    }

    public class Entity_t_CarType : EntityBase
    {
        public Entity_t_CarType() { TableName = "t_CarType"; }
        public Entity_t_CarType(LocalDBService db) : base(db) { TableName = "t_CarType"; }
    }

    public class Entity_t_ModunoAM : EntityBase
    {
        public Entity_t_ModunoAM() { TableName = "t_ModunoAM"; }
        public Entity_t_ModunoAM(LocalDBService db) : base(db) { TableName = "t_ModunoAM"; }
    }

    public class Entity_t_ModunoABase : EntityBase
    {
        public Entity_t_ModunoABase() { TableName = "t_ModunoABase"; }
        public Entity_t_ModunoABase(LocalDBService db) : base(db) { TableName = "t_ModunoABase"; }
    }

    public class Entity_t_ModunoMBase : EntityBase
    {
        public Entity_t_ModunoMBase() { TableName = "t_ModunoMBase"; }
        public Entity_t_ModunoMBase(LocalDBService db) : base(db) { TableName = "t_ModunoMBase"; }
    }

    public class Entity_t_ProdnoRule : EntityBase
    {
        public Entity_t_ProdnoRule() { TableName = "t_ProdnoRule"; }
        public Entity_t_ProdnoRule(LocalDBService db) : base(db) { TableName = "t_ProdnoRule"; }
    }

    public class Entity_t_ProdnoBase : EntityBase
    {
        public Entity_t_ProdnoBase() { TableName = "t_ProdnoBase"; }
        public Entity_t_ProdnoBase(LocalDBService db) : base(db) { TableName = "t_ProdnoBase"; }
    }

    public class Entity_t_Emp : EntityBase
    {
        public Entity_t_Emp() { TableName = "t_Emp"; }
        public Entity_t_Emp(LocalDBService db) : base(db) { TableName = "t_Emp"; }
    }

    public class Entity_t_TTZ_Rule : EntityBase
    {
        public Entity_t_TTZ_Rule() { TableName = "t_TTZ_Rule"; }
        public Entity_t_TTZ_Rule(LocalDBService db) : base(db) { TableName = "t_TTZ_Rule"; }
    }

    public class Entity_t_TTZ_Data : EntityBase
    {
        public Entity_t_TTZ_Data() { TableName = "t_TTZ_Data"; }
        public Entity_t_TTZ_Data(LocalDBService db) : base(db) { TableName = "t_TTZ_Data"; }
    }

    public class Entity_t_Sys_Appconfig : EntityBase
    {
        public Entity_t_Sys_Appconfig() { TableName = "t_Sys_Appconfig"; }
        public Entity_t_Sys_Appconfig(LocalDBService db) : base(db) { TableName = "t_Sys_Appconfig"; }
    }

    public class Entity_t_OptionBOM : EntityBase
    {
        public Entity_t_OptionBOM() { TableName = "t_OptionBOM"; }
        public Entity_t_OptionBOM(LocalDBService db) : base(db) { TableName = "t_OptionBOM"; }
    }

    public class Entity_t_Bom : EntityBase
    {
        public Entity_t_Bom() { TableName = "t_Bom"; }
        public Entity_t_Bom(LocalDBService db) : base(db) { TableName = "t_Bom"; }
    }

    public class Entity_t_ColorPart : EntityBase
    {
        public Entity_t_ColorPart() { TableName = "t_ColorPart"; }
        public Entity_t_ColorPart(LocalDBService db) : base(db) { TableName = "t_ColorPart"; }
    }

    public class Entity_t_Part_ValidityDays : EntityBase
    {
        public Entity_t_Part_ValidityDays() { TableName = "t_Part_ValidityDays"; }
        public Entity_t_Part_ValidityDays(LocalDBService db) : base(db) { TableName = "t_Part_ValidityDays"; }
    }

    public class Entity_t_FGPartSuffix : EntityBase
    {
        public Entity_t_FGPartSuffix() { TableName = "t_FGPartSuffix"; }
        public Entity_t_FGPartSuffix(LocalDBService db) : base(db) { TableName = "t_FGPartSuffix"; }
    }

    public class Entity_t_AJIS : EntityBase
    {
        public Entity_t_AJIS() { TableName = "t_AJIS"; }
        public Entity_t_AJIS(LocalDBService db) : base(db) { TableName = "t_AJIS"; }
    }

    public class Entity_t_AJISCarpet : EntityBase
    {
        public Entity_t_AJISCarpet() { TableName = "t_AJISCarpet"; }
        public Entity_t_AJISCarpet(LocalDBService db) : base(db) { TableName = "t_AJISCarpet"; }
    }

    public class Entity_t_PJIS : EntityBase
    {
        public Entity_t_PJIS() { TableName = "t_PJIS"; }
        public Entity_t_PJIS(LocalDBService db) : base(db) { TableName = "t_PJIS"; }
    }

    public class Entity_t_PJISCarpet : EntityBase
    {
        public Entity_t_PJISCarpet() { TableName = "t_PJISCarpet"; }
        public Entity_t_PJISCarpet(LocalDBService db) : base(db) { TableName = "t_PJISCarpet"; }
    }

    /// <summary>
    /// This name has no t_ prefix and goes into the brackets exactly as written: GetData() runs
    /// select * from [byAJISToMES] where 1=1.
    /// </summary>
    public class Entity_byAJISToMES : EntityBase
    {
        public Entity_byAJISToMES() { TableName = "byAJISToMES"; }
        public Entity_byAJISToMES(LocalDBService db) : base(db) { TableName = "byAJISToMES"; }
    }

    public class Entity_t_SequenceNo : EntityBase
    {
        public Entity_t_SequenceNo() { TableName = "t_SequenceNo"; }
        public Entity_t_SequenceNo(LocalDBService db) : base(db) { TableName = "t_SequenceNo"; }
    }

    public class Entity_t_BillNo : EntityBase
    {
        public Entity_t_BillNo() { TableName = "t_BillNo"; }
        public Entity_t_BillNo(LocalDBService db) : base(db) { TableName = "t_BillNo"; }
    }

    /// <summary>
    /// The where text is inserted verbatim: Del("1=1") runs delete from [t_Edi_Planned] where 1=1
    /// and clears the table.
    /// </summary>
    public class Entity_t_Edi_Planned : EntityBase
    {
        public Entity_t_Edi_Planned() { TableName = "t_Edi_Planned"; }
        public Entity_t_Edi_Planned(LocalDBService db) : base(db) { TableName = "t_Edi_Planned"; }
    }

    public class Entity_t_JIS_Assemble : EntityBase
    {
        public Entity_t_JIS_Assemble() { TableName = "t_JIS_Assemble"; }
        public Entity_t_JIS_Assemble(LocalDBService db) : base(db) { TableName = "t_JIS_Assemble"; }
    }

    public class Entity_t_JIS_List : EntityBase
    {
        public Entity_t_JIS_List() { TableName = "t_JIS_List"; }
        public Entity_t_JIS_List(LocalDBService db) : base(db) { TableName = "t_JIS_List"; }
    }

    public class Entity_t_StationLine : EntityBase
    {
        public Entity_t_StationLine() { TableName = "t_StationLine"; }
        public Entity_t_StationLine(LocalDBService db) : base(db) { TableName = "t_StationLine"; }
    }

    public class Entity_t_AssyStation : EntityBase
    {
        public Entity_t_AssyStation() { TableName = "t_AssyStation"; }
        public Entity_t_AssyStation(LocalDBService db) : base(db) { TableName = "t_AssyStation"; }
    }

    public class Entity_t_Quality : EntityBase
    {
        public Entity_t_Quality() { TableName = "t_Quality"; }
        public Entity_t_Quality(LocalDBService db) : base(db) { TableName = "t_Quality"; }
    }

    public class Entity_t_Quality_interface : EntityBase
    {
        public Entity_t_Quality_interface() { TableName = "t_Quality_interface"; }
        public Entity_t_Quality_interface(LocalDBService db) : base(db) { TableName = "t_Quality_interface"; }
    }

    public class Entity_t_BarCode : EntityBase
    {
        public Entity_t_BarCode() { TableName = "t_BarCode"; }
        public Entity_t_BarCode(LocalDBService db) : base(db) { TableName = "t_BarCode"; }
    }

    /// <summary>
    /// Table runs select top 0 * from [t_User_Right] where 1=1, which gives the column layout with
    /// no rows, ready for NewRow before Add.
    /// </summary>
    public class Entity_t_User_Right : EntityBase
    {
        public Entity_t_User_Right() { TableName = "t_User_Right"; }
        public Entity_t_User_Right(LocalDBService db) : base(db) { TableName = "t_User_Right"; }
    }
}

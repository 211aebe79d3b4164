using System.Data;

namespace hospital.Data
{
    // The statements' data set: Accounts_Home fills these tables by column index, so the order of
    // the names below is the order the callers rely on. Every column is text except the logo.
    public class ds : DataSet
    {
        public DataTable patients;
        public DataTable invoice;
        public DataTable summary;

        public ds()
        {
            this.patients = Add_Table("patients", "biz_name", "biz_phone", "biz_slogan", "biz_address", "p_id", "name", "sex", "hmno",
                "ins", "emp", "fam", "age", "_date", "_for", "qty", "cost", "balance", "logo", "credit");
            this.invoice = Add_Table("invoice", "biz_name", "biz_phone", "biz_slogan", "biz_address", "inv_no", "name", "sex", "age",
                "hmno", "p_id", "inv_date", "ins", "total", "amount_due", "served_by", "qty", "_for", "price", "cost", "claimno", "logo");
            this.summary = Add_Table("summary", "title", "subtitle", "inv_no", "patient", "c_name", "f_name", "hmno", "claimno",
                "amount", "biz");
        }

        private DataTable Add_Table(string name, params string[] columns)
        {
            DataTable table = this.Tables.Add(name);
            foreach (string column in columns)
            {
                table.Columns.Add(column, column == "logo" ? typeof(byte[]) : typeof(string));
            }
            return table;
        }
    }
}

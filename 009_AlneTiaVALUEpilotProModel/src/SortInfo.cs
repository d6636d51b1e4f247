namespace AlneTia.VALUEpilot.Pro.Model
{
    /// <summary>
    /// A sort option: Code is the value used for sorting, Name is what lists display through
    /// ToString.
    /// </summary>
    public class SortInfo
    {
        private string code = string.Empty;
        private string name = string.Empty;

        public SortInfo(string code, string name)
        {
            this.code=code;
            this.name=name;
        }

        public string Code
        {
            get{return this.code;}
            set{this.code=value;}
        }

        public string Name
        {
            get{return this.name;}
            set{this.name=value;}
        }

        public override string  ToString()
        {
            return this.name;
        }
    }
}

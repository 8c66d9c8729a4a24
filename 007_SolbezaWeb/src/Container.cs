namespace Solbeza.Web
{
    /// <summary>
    /// A named place that a view renders into; FullName is the id of its element on the page.
    /// </summary>
    public class Container
    {
        private string name;
        private string nameSpace;

        public Container(string name, string nameSpace)
        {
            this.name = name;
            this.nameSpace = nameSpace;
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public string NameSpace
        {
            get
            {
                return nameSpace;
            }
        }

        public string FullName
        {
            get
            {
                return string.IsNullOrEmpty(nameSpace) ? name : nameSpace + "." + name;
            }
        }
    }
}

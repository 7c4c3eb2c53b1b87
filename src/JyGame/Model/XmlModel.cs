/*
 * Holds the description of one script XML file as plain get/set properties, with no checks or
 * defaults. DataGridController reads FileName, Key, Attr, Ele and Type to build and save grid
 * columns, and XmlList fills the instances.
 */
using System;

namespace JyGame.Model
{
    class XmlModel
    {
        private String name;
        private String fileName;
        private String root;
        private String node;
        private String key;
        /// <summary>
        /// Type row 0 is {mode, "true" to enable grouping, source column ordinal}. Later rows, used
        /// by mode 2, hold a prefix in cell 1 and its category label in cell 2.
        /// </summary>
        private String[,] type;
        /// <summary>
        /// Attr rows are {column ordinal, attribute name, caption, width or "auto"}; row 0 stands
        /// for the ID column.
        /// </summary>
        private String[,] attr;
        /// <summary>
        /// Ele rows use the same layout with a child element name and a numeric width. Null means
        /// the file has no element columns.
        /// </summary>
        private String[,] ele;
        public XmlModel()
        {
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }

            set
            {
                fileName = value;
            }
        }

        public string Root
        {
            get
            {
                return root;
            }

            set
            {
                root = value;
            }
        }

        public string Node
        {
            get
            {
                return node;
            }

            set
            {
                node = value;
            }
        }

        public string Key
        {
            get
            {
                return key;
            }

            set
            {
                key = value;
            }
        }

        public string[,] Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public string[,] Attr
        {
            get
            {
                return attr;
            }

            set
            {
                attr = value;
            }
        }

        public string[,] Ele
        {
            get
            {
                return ele;
            }

            set
            {
                ele = value;
            }
        }
    }
}

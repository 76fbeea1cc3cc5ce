using System;

namespace DataStruct
{
    /// <summary>
    /// Attribute class for describing a class or member.
    /// </summary>
    public class DescriptionAttribute : System.Attribute
    {
        /// <summary>
        /// No AttributeUsage is declared on these attributes, so the defaults apply: each may be
        /// placed on any target, but only once per target.
        /// </summary>
        private string descriptionText;

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Text { get => descriptionText; set => descriptionText = value; }

        /// <summary>
        /// Initializes a new <see cref="DescriptionAttribute"/> with the specified text.
        /// </summary>
        /// <param name="text">The text of the description.</param>
        public  DescriptionAttribute (string text)
          {
              // Null or empty text is stored as given, with no check.
              this.Text = text;
          }
    }

    /// <summary>
    /// Name attribute class for class and its members.
    /// </summary>
    public class NameAttribute : System.Attribute
    {
        private string nameValue;

        /// <summary>
        /// Because this property is public and writable, it can also be set as a named argument
        /// where the attribute is applied; that assignment runs after the constructor and replaces
        /// the constructor's value.
        /// </summary>
        public string Value { get => nameValue; set => nameValue = value; }

        /// <summary>
        /// Constructs a new <see cref="NameAttribute"/> with the specified name.
        /// </summary>
        /// <param name="value">The name of the class.</param> 
        public  NameAttribute (string value)
        {
            this.Value = value;
        }
    }

    /// <summary>
    /// Author attribute class for class and its members.
    /// </summary>
    public class AuthorAttribute : System.Attribute
    {
        private string authorName;
      
        public string Name { get => authorName; set => authorName = value; }

        /// <summary>
        /// Constructs a new <see cref="AuthorAttribute"/> with the specified name.
        /// </summary>
        /// <param name="name">The name of the developer.</param>
      public AuthorAttribute (string name)
      {
            this.Name = name;
      }
     
      }
}

/*
 * Wraps a domain Abstract as a locally stored row, adding an auto-increment key and a bookmark
 * flag. Each instance is built one of three ways: empty for loading from the table, by copying the
 * fields of a fetched Abstract, or as a placeholder whose Body carries an error text.
 */
using System;

using JALDANIA.Mobile.Data.Domain;
using SQLite;

namespace JALDANIA.Mobile.Core
{
    public class ClientAbstract: Abstract, IClientEntity
    {
        private bool bookmarked;    //Controls when an abstract it is bookmarked
        /// <summary>
        /// ID is never copied from the source Abstract, so a copied row keeps 0 here until the
        /// table assigns a key on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public bool isBookmarked { 
            get { return bookmarked; } 
            set { bookmarked = value; } 
        }

        public ClientAbstract() : base() { }

        /// <summary>
        /// Placeholder entry: AbstractId is 0, every other text field ends as Error, ex goes into
        /// Body, and the bookmark flag stays false.
        /// </summary>
        public ClientAbstract(String ex)
        {
            Title = "Error System Session";
            AbstractId = 0;
            Authors = "Error";
            Body = ex;
            Title = "Error";
            CategoryName = "Error";
            TypeId = "Error";
            TypeName = "Error";
            Track = "Error";
            Institutions = "Error";
            Presenter = "Error";
            ProgramNumber = "Error";
            Prefix = "Error";

        }

        public ClientAbstract(Abstract abstr)
        {
            AbstractId = abstr.AbstractId;
            Authors = abstr.Authors;
            Body = abstr.Body;
            Title = abstr.Title;
            CategoryName = abstr.CategoryName;
            TypeId = abstr.TypeId;
            TypeName = abstr.TypeName;
            Track = abstr.Track;
            Institutions = abstr.Institutions;
            Presenter = abstr.Presenter;
            ProgramNumber = abstr.ProgramNumber;
            Prefix = abstr.Prefix;

        }

        /// <summary>
        /// Return full category name: prefix + category name
        /// </summary>
        /// <returns></returns>
        public String getFullCategoryName()
        {
            // A Prefix of A and a CategoryName of Cardio gives A - Cardio; a null part becomes
            // empty text, leaving only the separator beside the other part.
            return Prefix + " - " + CategoryName;
        }
    }
}

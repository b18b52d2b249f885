/*
 * Parses a project identifier out of a file path and formats it back through ID. The constructor
 * first sets fallback values, then overwrites them only when the path contains Projects\ followed
 * by a word character, two digits, three digits, a dot and a two- or three-character branch. If
 * parsing throws partway, the fields set so far are kept.
 */
using System;
using System.Text.RegularExpressions;

namespace CORE.Library.Projects
{
   public class ProjectID
   {
      public OfficeLocation Location;
      public int Year;
      public int Number;
      public string Branch;
      public string Name;
      public ProjectID(string filepath)
      {
         this.Location = OfficeLocation.X;
         this.Year = 0;
         this.Number = 0;
         this.Branch = "00";
         this.Name = "None";
         if(!String.IsNullOrEmpty(filepath))
         {
            try
            {
               Regex rx = new Regex(@"Projects\\(\w)(\d{2})(\d{3})\.([\d\w]{2,3})");
               Match m = rx.Match(filepath);
               if (m.Success && m.Groups.Count == 5)
               {
                  // Enum.TryParse also accepts numeric strings, so a leading digit is forced back
                  // to the fallback location.
                  if (!Enum.TryParse<OfficeLocation>(m.Groups[1].Value, out this.Location) || Char.IsDigit(m.Groups[1].Value[0]))
                     this.Location = OfficeLocation.X;
                  Year = Int32.Parse(m.Groups[2].Value);
                  Number = Int32.Parse(m.Groups[3].Value);
                  Branch = m.Groups[4].Value;
                  Name = "Unknown";
               } 
            }
            catch
            {

            }
            
         }
      }

      public string ID
      {
         get
         {
            return string.Format(@"{0}{1}{2}.{3}", this.Location.ToString(), this.Year.ToString("D2"), this.Number.ToString("D3"), Branch); 
         }
      }
   }
}

/*
 * Sample provider that keeps source objects in a list in registration order and allows duplicates.
 * GetSourceObjects hands out that list itself, so later registrations show up in the next popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Controls.Wpf.AutoComplete.Model;




namespace Melnotro.Controls.Wpf.AutoComplete.SampleImplementation
{

    public class IntelliSenseSourceProvider : IIntelliSenseSourceProvider
    {
        private readonly List<IIntelliSenseSourceObject> objects= new List<IIntelliSenseSourceObject>();

        //Registers one source object
        public void Register(IIntelliSenseSourceObject intelliSenseSourceObject)
        {
            this.objects.Add(intelliSenseSourceObject);
        }

        public IEnumerable<IIntelliSenseSourceObject> GetSourceObjects()
        {
            return this.objects;
        }

        public string GetComponentText(string contentID)
        {
            // Exact, case-sensitive match on ParsePattern; the first registered match wins, and no
            // match returns null.
            var component = this.objects.FirstOrDefault(sourceObject => sourceObject.ParsePattern == contentID);

            return component?.Text;
        }

        public void Navigate(string content)
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Holds a keyed string of UI state as a LiteDB entity and assigns itself a fresh Guid on
 * construction.
 */
using LiteDB;
using System;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class UIStatus : RepositoryEntity, ILiteDatabaseEntity
    {
        public UIStatus() : base()
        {
            // Set here so a new instance already has a non-empty key before it is saved.
            this.Id = Guid.NewGuid();
        }

        public string Key { get; set; }
        public string? Data { get; set; }
    }
}

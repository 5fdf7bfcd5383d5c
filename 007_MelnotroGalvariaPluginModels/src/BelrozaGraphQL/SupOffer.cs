/*
 * Maps one offer from a seller: stock level, packaging and order quantities, a list of
 * SupPricePoint tiers, links and an update time. The non-nullable fields InventoryLevel, Updated
 * and IsCustomPricing fall back to their defaults when a key is missing. The quantity fields are
 * int?, so an absent value stays null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupOffer
    {
        /// <summary>
        /// The leading underscore appears only in the JSON key _cacheId; the attribute binds it to
        /// CacheId.
        /// </summary>
        [JsonProperty("_cacheId")]
        public string CacheId { get; set; }
        
        [JsonProperty("id")]
        public string Id { get; set; }
        
        [JsonProperty("sku")]
        public string Sku { get; set; }
        
        [JsonProperty("eligibleRegion")]
        public string EligibleRegion { get; set; }
        
        [JsonProperty("inventoryLevel")]
        public int InventoryLevel { get; set; }
        
        [JsonProperty("packaging")]
        public string Packaging { get; set; }
        
        [JsonProperty("moq")]
        public int? Moq { get; set; }  // Minimum Order Quantity
        
        /// <summary>
        /// Prices stays null when the key is absent, so check it before iterating.
        /// </summary>
        [JsonProperty("prices")]
        public List<SupPricePoint> Prices { get; set; }
        
        [JsonProperty("clickUrl")]
        public string ClickUrl { get; set; }
        
        [JsonProperty("internalUrl")]
        public string InternalUrl { get; set; }
        
        /// <summary>
        /// Updated is a non-nullable DateTime, so a JSON null here makes Json.NET throw, and a
        /// missing key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("updated")]
        public DateTime Updated { get; set; }
        
        [JsonProperty("factoryLeadDays")]
        public int? FactoryLeadDays { get; set; }
        
        [JsonProperty("onOrderQuantity")]
        public int? OnOrderQuantity { get; set; }
        
        [JsonProperty("factoryPackQuantity")]
        public int? FactoryPackQuantity { get; set; }
        
        [JsonProperty("orderMultiple")]
        public int? OrderMultiple { get; set; }
        
        [JsonProperty("multipackQuantity")]
        public int? MultipackQuantity { get; set; }
        
        [JsonProperty("isCustomPricing")]
        public bool IsCustomPricing { get; set; }
    }
}

/*
 * Shapes for deserializing the device JSON file: communication types and product types, where each
 * product lists the communication type ids it supports. The DTO groups the matching products under
 * one communication type.
 */
using System;

namespace DRARAVAN.Models
{
    public class DeviceJsonObject
    {
        public CommunicationType[] CommunicationTypes { get; set; }
        public ProductsType[] ProductsTypes { get; set; }
    }

    public class CommunicationType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class ProductsType
    {
        /// <summary>
        /// Holds CommunicationType.Id values; a product can appear under several communication
        /// types.
        /// </summary>
        public int[] CommunicationTypes { set; get; }
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class CommunicationTypeDTO
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public ProductsType[] ProductsTypes { get; set; }
    }
}

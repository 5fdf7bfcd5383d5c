/*
 * Data contract for a notification sent from one user to another about an object given by type, id
 * and number.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfPushNotificationDto
    {
		/// <summary>
		/// Unlike the other contracts here, these members emit default values, so null user ids and
		/// zero enums or numbers are still written; Date and ObjectId are not.
		/// </summary>
		[DataMember(EmitDefaultValue = true)]
		public string FromUserId { get; set; }

		[DataMember(EmitDefaultValue = true)]
		public string ToUserId { get; set; }

		[DataMember(EmitDefaultValue = true)]
		public AmfPushNotificationType Type { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime Date { get; set; }

		[DataMember(EmitDefaultValue = true)]
		public AmfPushNotificationObjectType ObjectType { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string ObjectId { get; set; }

		[DataMember(EmitDefaultValue = true)]
		public int ObjectCsid { get; set; }
	}
}

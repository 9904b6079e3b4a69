/*
 * Drop-down item that also carries an AccountType; equality still compares only the inherited
 * Title.
 */
using System;
using MvvmHelpers;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;
namespace IxteRia.Mobile.Models.MADModels
{
    public class AccountModel: DropDownItem
    {
        public AccountType Type { get; set; }
    }
}

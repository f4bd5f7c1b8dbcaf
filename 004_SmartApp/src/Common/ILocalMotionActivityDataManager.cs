/*
 * Contract that queries significant activities between two dates and checks authorization
 * asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SmartApp.Model;

namespace SmartApp.Common
{
    public interface ILocalMotionActivityDataManager
    {
        Task<List<SignificantActivity>> QueryAsync(DateTime startDate, DateTime endDate);
        Task<bool> CheckAuthorizationAsync();
    }
}

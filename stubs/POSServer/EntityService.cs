// Stand-in for the back-end service (not part of the product): the service of one kind of record.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WindnTrees.ICRUDS;

namespace POSServer
{
    /// <summary>
    /// Keeps one kind of record: read by key, list by keyword, options and time range page by
    /// page, count, create, update, delete. Named targets are added by the services of the kinds
    /// that have them.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class EntityService<T> : IWCFService<T> where T : class
    {
        protected List<T> Table { get { return Store.Items<T>(); } }

        public T Read(object key)
        {
            lock (Store.Sync)
                return Table.FirstOrDefault(item => IsKey(item, key == null ? "" : key.ToString().Trim()));
        }

        /// <summary>
        /// Whether the text of a Read key names the record; by UID unless a kind adds more.
        /// </summary>
        protected virtual bool IsKey(T item, string key)
        {
            return Records.Uid(item).ToString().Equals(key, StringComparison.OrdinalIgnoreCase);
        }

        public List<T> List(SearchInput input)
        {
            lock (Store.Sync)
                return Page(Find(input), input);
        }

        public T Create(T entity)
        {
            lock (Store.Sync)
            {
                Records.Stamp(entity);
                OnCreate(entity);
                Table.Add(entity);
                return entity;
            }
        }

        public virtual T Update(T entity)
        {
            lock (Store.Sync)
            {
                int index = Table.FindIndex(item => Records.Uid(item) == Records.Uid(entity));
                if (index < 0)
                    throw new FaultException("The record does not exist.");
                Records.Stamp(entity);
                Table[index] = entity;
                return entity;
            }
        }

        public virtual T Delete(T entity)
        {
            lock (Store.Sync)
            {
                var stored = Table.FirstOrDefault(item => Records.Uid(item) == Records.Uid(entity));
                if (stored == null)
                    throw new FaultException("The record does not exist.");
                Table.Remove(stored);
                return stored;
            }
        }

        public virtual T MethodSearch(SearchInput input, string target)
        {
            throw Unknown(target);
        }

        public object MethodSearchObject(SearchInput input, string target)
        {
            lock (Store.Sync)
            {
                if (target == "Authenticate")
                    return !String.IsNullOrEmpty(input.key);
                if (target == "ListTotal" || target.EndsWith("Count"))
                    return Find(input).Count;
                return Command(input, target);
            }
        }

        public virtual List<T> MethodSearchList(SearchInput input, string target)
        {
            throw Unknown(target);
        }

        public virtual object MethodObject(object input, string target)
        {
            throw Unknown(target);
        }

        public virtual T MethodContent(T input, string target)
        {
            throw Unknown(target);
        }

        /// <summary>
        /// A named target answered with an object.
        /// </summary>
        protected virtual object Command(SearchInput input, string target)
        {
            throw Unknown(target);
        }

        /// <summary>
        /// Sets what a kind assigns on create: numbers and times.
        /// </summary>
        protected virtual void OnCreate(T entity)
        {
        }

        /// <summary>
        /// The records that match the keyword, the options and keys, and the time range.
        /// </summary>
        protected List<T> Find(SearchInput input)
        {
            IEnumerable<T> found = Table;
            if (!String.IsNullOrWhiteSpace(input.keyword))
                found = found.Where(item => Records.HasText(item, input.keyword.Trim()));
            foreach (var option in (input.options ?? new List<SearchField>()).Concat(input.keys ?? new List<SearchField>()))
                found = found.Where(item => Matches(item, option)).ToList();
            if (input.endtime > input.starttime)
                found = found.Where(item => InRange(item, input.starttime, input.endtime));
            return found.Where(item => Matches(item, input)).ToList();
        }

        /// <summary>
        /// A "yes" or "true" option keeps the records whose flag of that name is set; "no" or
        /// "false" does not narrow the list.
        /// </summary>
        protected virtual bool Matches(T item, SearchField option)
        {
            var property = Records.Property(item, option.field);
            if (property == null || property.PropertyType != typeof(bool))
                return true;
            bool wanted = "yes".Equals(option.value, StringComparison.OrdinalIgnoreCase) || "true".Equals(option.value, StringComparison.OrdinalIgnoreCase);
            return !wanted || (bool)property.GetValue(item);
        }

        /// <summary>
        /// What a kind filters on beyond keyword and options, such as the key.
        /// </summary>
        protected virtual bool Matches(T item, SearchInput input)
        {
            return true;
        }

        /// <summary>
        /// Whether the record's time lies in [start, end); kinds without a time are always in.
        /// </summary>
        protected virtual bool InRange(T item, DateTime start, DateTime end)
        {
            return true;
        }

        /// <summary>
        /// Page input.page (1-based) of input.size records; no size means every record.
        /// </summary>
        protected static List<T> Page(List<T> found, SearchInput input)
        {
            if (input.size <= 0)
                return found;
            return found.Skip((Math.Max(input.page, 1) - 1) * input.size).Take(input.size).ToList();
        }

        protected static FaultException Unknown(string target)
        {
            return new FaultException(String.Format("Unknown target {0}.", target));
        }
    }
}

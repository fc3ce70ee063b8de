/*
 * Carries a relay model's descriptive data. Code in the assembly writes the public fields
 * directly, while callers holding an IRelayModelInfo get read-only virtual getters that return
 * those fields as they stand.
 */
using System;

namespace DraleLix
{
	internal class CRelayModelInfo : IRelayModelInfo
	{
		public byte ctInputs;
		public string brand;
		public string application;
		public string reference;
		public string description;
		public string catalog;
		public DateTime issueDate;
		public string webLink;

		public CRelayModelInfo()
		{
			this.ctInputs = (byte)0;
			// Taken from the local clock at construction, so it holds a real time rather than
			// DateTime.MinValue until overwritten.
			this.issueDate = DateTime.Now;
			// One empty string is shared by all six text fields, so none of them starts null.
			string empty = "";
			this.webLink = empty;
			this.catalog = empty;
			this.description = empty;
			this.reference = empty;
			this.application = empty;
			this.brand = empty;
		}

		public virtual byte CTInputs
		{
			get
			{
				return this.ctInputs;
			}
		}

		public virtual string Brand
		{
			get
			{
				return this.brand;
			}
		}

		public virtual string Application
		{
			get
			{
				return this.application;
			}
		}

		public virtual string Reference
		{
			get
			{
				return this.reference;
			}
		}

		public virtual string Description
		{
			get
			{
				return this.description;
			}
		}

		public virtual string Catalog
		{
			get
			{
				return this.catalog;
			}
		}

		public virtual DateTime IssueDate
		{
			get
			{
				return this.issueDate;
			}
		}

		public virtual string WebLink
		{
			get
			{
				return this.webLink;
			}
		}
	}
}

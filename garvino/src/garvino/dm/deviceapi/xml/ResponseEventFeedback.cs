/*
 * Holds one feedback record whose four fields map to optional XML attributes through the Simple
 * XML framework. Plain getters and setters read and write them with no checks.
 */
using System;
namespace garvino.dm.deviceapi.xml
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class ResponseEventFeedback : java.lang.Object
	{
		/// <summary>
		/// Each attribute is marked not required, so when it is absent the field keeps its default:
		/// null for strings, 0 for id, false for the flag.
		/// </summary>
		[global::org.simpleframework.xml.AttributeAttribute(new object[] { (byte)64, "Lorg/simpleframework/xml/Attribute;", "required", false })]
		private string clickerId;
		
		[global::org.simpleframework.xml.AttributeAttribute(new object[] { (byte)64, "Lorg/simpleframework/xml/Attribute;", "required", false })]
		private int id;
		
		[global::org.simpleframework.xml.AttributeAttribute(new object[] { (byte)64, "Lorg/simpleframework/xml/Attribute;", "required", false })]
		private bool jc;
		
		[global::org.simpleframework.xml.AttributeAttribute(new object[] { (byte)64, "Lorg/simpleframework/xml/Attribute;", "required", false })]
		private string vote;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ResponseEventFeedback() : base()
		{
		}
		
		public virtual string getClickerId()
		{
			return clickerId;
		}
		
		public virtual void setClickerId(string clickerId)
		{
			this.clickerId = clickerId;
		}
		
		public virtual int getId()
		{
			return id;
		}
		
		public virtual void setId(int id)
		{
			this.id = id;
		}
		
		/// <summary>
		/// The correctness flag lives in the field jc, so its XML attribute is named after that
		/// field rather than after isCorrect or setCorrect.
		/// </summary>
		public virtual bool isCorrect()
		{
			return jc;
		}
		
		public virtual void setCorrect(bool correct)
		{
			jc = correct;
		}
		
		public virtual string getVote()
		{
			return vote;
		}
		
		public virtual void setVote(string vote)
		{
			this.vote = vote;
		}
	
	}

}

/*
 * Turns a condition string into a small syntax tree when Expression is set, and evaluates that
 * tree against a TaskModel each time Value is read. Parser is a recursive-descent parser that
 * builds Or, And, Not, Compare, Literal and Reference nodes. A ReferenceNode resolves its steps
 * into state objects at evaluation time, and Reduce, ToBool and Compare turn those objects into
 * booleans and comparisons. Two thread-static fields carry evaluation context down the tree
 * without passing it as arguments: _self holds the condition's owner and _scope holds the variable
 * properties being tested by .all(...) or .none(...). Both are saved and restored around each use,
 * so nested evaluations leave the outer context intact.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// The condition of a state object: an expression over the task's state that turns the object
	/// on or off. An empty expression always holds.
	/// </summary>
	/// <remarks>
	/// The language:
	/// <list type="bullet">
	/// <item>references: <c>pBool:Name</c>, <c>pInt:Name</c>, <c>pOpList:Name</c> (and any other
	/// <c>pXxx:</c> property kind), <c>pGroup:Name.</c> followed by a reference inside the group
	/// (<c>pGroup:container.</c>: the group that holds the condition's property),
	/// <c>roleCount:Name</c>, <c>role:Name</c>, <c>outputData:Name</c>, <c>inputData:Name</c>,
	/// <c>activeData</c>;</item>
	/// <item>members after a reference: <c>.OPTION</c> (is that option of an option list selected),
	/// <c>.any(true)</c>, <c>.count</c>, <c>.var(n)</c>, <c>.classIs(Class)</c>, <c>.exists</c>,
	/// <c>role:Name.properties.all(test)</c> and <c>.none(test)</c> (the test, whose references name
	/// members of each variable's properties, holds for every / for no variable of the role),
	/// <c>.typeIs(TYPE)</c>, and any property or method of the object (<c>.maxWays</c>,
	/// <c>.isAutomatic</c>, <c>.anyClassEffectWayIs(2)</c>...);</item>
	/// <item>operators <c>! &amp; | = != &gt; &gt;= &lt; &lt;=</c>, parentheses, literals
	/// <c>true</c>, <c>false</c> and numbers.</item>
	/// </list>
	/// References are resolved each time the value is read, so they may name objects that are
	/// defined later; a name that the state does not hold reads as false.
	/// </remarks>
	public class Condition
	{
		/// <summary>
		/// The object this condition belongs to. Model falls back to it, and Value publishes it as
		/// _self so that pGroup:container can find its group.
		/// </summary>
		private object		_owner;
		/// <summary>
		/// Set only through SetExpression. While it is null, Model uses the owner's model when the
		/// owner is a TaskStateObject.
		/// </summary>
		private TaskModel	_model;
		private string		_expression = string.Empty;
		/// <summary>
		/// Null when the expression is empty or whitespace, which makes Value true.
		/// </summary>
		private Node		_root;

		public Condition()
		{
		}

		public Condition(object owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// The model is assigned before parsing, so a FormatException from a bad expression still
		/// leaves the new model set.
		/// </summary>
		public void SetExpression(string expression, TaskModel model)
		{
			_model = model;
			Expression = expression;
		}

		public string Expression
		{
			get { return _expression; }
			set
			{
				string expr = value == null ? string.Empty : value;
				// Parsing into locals first means a FormatException leaves the previous expression
				// and tree unchanged.
				Node root = expr.Trim().Length == 0 ? null : new Parser(expr).Parse();
				_expression = expr;
				_root = root;
			}
		}

		public TaskModel Model
		{
			get
			{
				if (_model == null && _owner is TaskStateObject)
					return ((TaskStateObject)_owner).Model;
				return _model;
			}
		}

		/// <summary>
		/// The condition evaluated against the model's current state.
		/// </summary>
		public bool Value
		{
			get
			{
				if (_root == null)
					return true;
				// The outer _self is restored in finally, so a condition read while another is
				// being evaluated does not change the outer one's container.
				object outer = _self;
				_self = _owner;
				// With no model every reference reads null and therefore false. For example,
				// pBool:X is false and !pBool:X is true.
				try { return ToBool(_root.Evaluate(Model)); }
				finally { _self = outer; }
			}
		}

		public override string ToString()
		{
			return _expression;
		}

		//----------------------------------------------------------------
		//	Values
		//----------------------------------------------------------------

		/// <summary>
		/// The plain value of a state object: a property's value, a role's number of variables, ...
		/// </summary>
		internal static object Reduce(object o)
		{
			// Unwraps a state object to the value that comparisons and truth tests use. An option
			// list gives the name of its selected option, a role gives its variable count, and a
			// dataset gives whether it exists.
			if (o is PropertyBool)
				return ((PropertyBool)o).Value;
			if (o is PropertyInt)
				return ((PropertyInt)o).Value;
			if (o is PropertyDouble)
				return ((PropertyDouble)o).Value;
			if (o is PropertyString)
				return ((PropertyString)o).Value;
			if (o is PropertyOptionList)
			{
				Option opt = ((PropertyOptionList)o).Value;
				return opt != null ? opt.Name : null;
			}
			// This is why role:Name on its own tests for "has at least one variable".
			if (o is Role)
				return ((Role)o).Variables.Count;
			if (o is TaskDataset)
				return ((TaskDataset)o).Exists;
			return o;
		}

		/// <summary>
		/// Null is false. For strings, "false" (any case), "0" and "" are false and every other
		/// string is true, so "0.0" and "no" read true. Numbers are true when nonzero, and anything
		/// else that is not null is true.
		/// </summary>
		internal static bool ToBool(object o)
		{
			o = Reduce(o);
			if (o == null)
				return false;
			if (o is bool)
				return (bool)o;
			if (o is string)
			{
				string s = (string)o;
				if (string.Compare(s, "false", true) == 0 || s == "0")
					return false;
				return s.Length > 0;
			}
			if (o is IConvertible)
			{
				try
				{
					// For example, an int 3 gives 3.0, which is true. A value that cannot be
					// converted falls through to true.
					return Convert.ToDouble(o, CultureInfo.InvariantCulture) != 0;
				}
				catch (FormatException)
				{
				}
				catch (InvalidCastException)
				{
				}
			}
			return true;
		}

		private static bool TryNumber(object o, out double d)
		{
			d = 0;
			// Booleans are excluded so that true and false are never compared as the numbers 1 and
			// 0.
			if (o == null || o is bool)
				return false;
			if (o is string)
				return double.TryParse((string)o, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
			if (o is IConvertible)
			{
				try
				{
					d = Convert.ToDouble(o, CultureInfo.InvariantCulture);
					return true;
				}
				catch (FormatException)
				{
				}
				catch (InvalidCastException)
				{
				}
			}
			return false;
		}

		private static bool IsBoolLike(object o)
		{
			if (o is bool)
				return true;
			string s = o as string;
			// A string counts as a boolean only when it is "true" or "false" in any case, so
			// comparing an option name with true uses truth values.
			return s != null && (string.Compare(s, "true", true) == 0 || string.Compare(s, "false", true) == 0);
		}

		/// <summary>
		/// Picks one comparison kind in this order: boolean if either side looks boolean, number if
		/// both sides convert, otherwise a case-insensitive invariant string comparison. For
		/// example, pInt:N &gt; 2 with N = 3 compares 3.0 with 2.0, giving 1, which is true.
		/// Likewise pOpList:M = fast with option Fast selected compares "Fast" with "fast", giving
		/// 0, which is true.
		/// </summary>
		internal static bool Compare(object left, string op, object right)
		{
			left = Reduce(left);
			right = Reduce(right);
			int cmp;
			double l, r;
			if (IsBoolLike(left) || IsBoolLike(right))
			{
				// Orders false before true, so true > false holds.
				cmp = ToBool(left) == ToBool(right) ? 0 : (ToBool(left) ? 1 : -1);
			}
			else if (TryNumber(left, out l) && TryNumber(right, out r))
			{
				cmp = l.CompareTo(r);
			}
			else
			{
				// A null side compares as the empty string. A missing property compared with 2
				// therefore becomes "" against "2".
				string ls = left == null ? string.Empty : left.ToString();
				string rs = right == null ? string.Empty : right.ToString();
				cmp = string.Compare(ls, rs, true, CultureInfo.InvariantCulture);
			}
			switch (op)
			{
				case "=":	return cmp == 0;
				case "!=":	return cmp != 0;
				case ">":	return cmp > 0;
				case ">=":	return cmp >= 0;
				case "<":	return cmp < 0;
				case "<=":	return cmp <= 0;
			}
			// Reached only for an operator the parser never produces.
			throw new InvalidOperationException("Unknown operator " + op);
		}

		//----------------------------------------------------------------
		//	Syntax tree
		//----------------------------------------------------------------

		private abstract class Node
		{
			public abstract object Evaluate(TaskModel model);
		}

		private class OrNode : Node
		{
			public Node Left, Right;
			public override object Evaluate(TaskModel model)
			{
				// C# short-circuiting means the right side is not evaluated once the left side
				// decides the result.
				return ToBool(Left.Evaluate(model)) || ToBool(Right.Evaluate(model));
			}
		}

		private class AndNode : Node
		{
			public Node Left, Right;
			public override object Evaluate(TaskModel model)
			{
				return ToBool(Left.Evaluate(model)) && ToBool(Right.Evaluate(model));
			}
		}

		private class NotNode : Node
		{
			public Node Operand;
			public override object Evaluate(TaskModel model)
			{
				return !ToBool(Operand.Evaluate(model));
			}
		}

		private class CompareNode : Node
		{
			public Node Left, Right;
			public string Op;
			public override object Evaluate(TaskModel model)
			{
				return Compare(Left.Evaluate(model), Op, Right.Evaluate(model));
			}
		}

		private class LiteralNode : Node
		{
			public object Value;
			public override object Evaluate(TaskModel model)
			{
				return Value;
			}
		}

		/// <summary>One step of a reference: <c>kind:Name</c>, or a member with its arguments.</summary>
		private class Step
		{
			public string Kind;		// "pBool", "role", ... for kind:Name steps, else null
			public string Name;
			public string[] Args;	// null when the member was written without parentheses
			public Node Test;		// the test of .all(...) / .none(...), parsed on first use
		}

		/// <summary>The variable's properties that an .all(...) / .none(...) test is reading.</summary>
		[ThreadStatic]
		private static PropertyGroup _scope;

		/// <summary>The owner of the condition being evaluated, whose group <c>pGroup:container</c> names.</summary>
		[ThreadStatic]
		private static object _self;

		/// <summary>
		/// A chain of steps such as pGroup:G.pBool:X or role:R.var(0).classIs(C). Each step is
		/// applied to the result of the step before it.
		/// </summary>
		private class ReferenceNode : Node
		{
			public ArrayList Steps = new ArrayList();

			public override object Evaluate(TaskModel model)
			{
				// A null at any point ends the chain with null, which ToBool reads as false.
				if (model == null)
					return null;
				object current = null;
				for (int i = 0; i < Steps.Count; i++)
				{
					Step step = (Step)Steps[i];
					if (i == 0)
						current = Head(model, step);
					else if (step.Kind != null)
						current = Nested(current, step);
					else
						current = Member(model, current, step);
					if (current == null)
						return null;
				}
				return current;
			}

			private static object Head(TaskModel model, Step step)
			{
				TaskState state = model.State;
				switch (step.Kind)
				{
					// Without a kind, only activeData (any case) is recognised as a head.
					case null:
						if (string.Compare(step.Name, "activeData", true) == 0)
							return model.ActiveData;
						return null;
					case "roleCount":
						Role r = state.Roles[step.Name];
						// A missing role counts as 0 rather than null, so roleCount:R = 0 holds
						// for an undefined role.
						return r == null ? 0 : r.Variables.Count;
					case "role":
						return state.Roles[step.Name];
					case "outputData":
						return state.OutputData[step.Name];
					case "inputData":
						return state.InputData[step.Name];
					// Any other kind (pBool, pInt, pGroup, and so on) is looked up by name with
					// FindDeep. The kind is not checked against the property's type.
					default:
						if (step.Kind == "pGroup" && step.Name == "container" && _self is Property)
							return Holder(((Property)_self).Group, (Property)_self);
						// Inside an .all or .none test, names are searched among the current
						// variable's properties instead of the task's properties.
						return (_scope != null ? _scope.Properties : state.Properties).FindDeep(step.Name);
				}
			}

			/// <summary>The group, g or one held in g, whose members include p.</summary>
			private static PropertyGroup Holder(PropertyGroup g, Property p)
			{
				// Depth-first search, starting at the property's own Group, for the group that
				// lists p directly under its name.
				if (g == null || g.Properties[p.Name] == p)
					return g;
				foreach (Property member in g.Properties)
				{
					PropertyGroup h = member is PropertyGroup ? Holder((PropertyGroup)member, p) : null;
					if (h != null)
						return h;
				}
				return null;
			}

			/// <summary>
			/// A kind:Name step after the head looks only among the direct members of the group
			/// before it. A non-group gives null.
			/// </summary>
			private static object Nested(object current, Step step)
			{
				PropertyGroup group = current as PropertyGroup;
				if (group == null)
					return null;
				return group.Properties[step.Name];
			}

			private static object Member(TaskModel model, object current, Step step)
			{
				string name = step.Name;
				string arg = step.Args != null && step.Args.Length > 0 ? step.Args[0] : null;

				if (current is PropertyOptionList)
				{
					PropertyOptionList list = (PropertyOptionList)current;
					// .any(...) compares AnySelected with its argument. .any() and .any(true) both
					// test that some option is selected, and .any(false) tests that none is.
					if (name == "any" && step.Args != null)
						return list.Options.AnySelected == (arg == null || ToBool(arg));
					Option option = list.Options[name];
					if (option != null)
						return option.Selected;
					// A name that is neither an option nor a member reads false instead of going
					// to Invoke. A name that is a member falls through to the later cases.
					if (GetMember(current, name) == null)
						return false;
				}
				// Only enabled members count. Option lists count when any option is selected, and
				// other members count through ToBool, so .any(false) holds when no enabled member
				// is set.
				if (current is PropertyGroup && name == "any" && step.Args != null)
				{
					bool any = false;
					foreach (TaskStateObject o in ((PropertyGroup)current).Properties)
						if (o.Enabled && ToBool(o is PropertyOptionList ? (object)((PropertyOptionList)o).Options.AnySelected : o))
							any = true;
					return any == (arg == null || ToBool(arg));
				}
				if (current is Role)
				{
					Role role = (Role)current;
					if (name == "count")
						return role.Variables.Count;
					if (name == "properties")
						return role.VariableProperties;
					if (name == "var")
					{
						// The argument is parsed as an int. An index at or past the variable count
						// gives null.
						int index = int.Parse(arg, CultureInfo.InvariantCulture);
						return index < role.Variables.Count ? role.Variables[index] : null;
					}
				}
				if (current is VariablePropertiesList && (name == "all" || name == "none") && step.Args != null)
					return AllOrNone(model, (VariablePropertiesList)current, name == "all", step);
				if (current is Variable && name == "classIs")
					return ((Variable)current).ClassIs(arg);
				if (current is TaskDataset)
				{
					if (name == "exists")
						return ((TaskDataset)current).Exists;
					if (name == "typeIs")
						return ((TaskDataset)current).TypeIs(arg);
				}
				// Every case not handled above, including the object's own properties and methods
				// such as .maxWays, ends here.
				return Invoke(current, name, step.Args);
			}

			/// <summary>
			/// True when the step's test holds for every variable's properties (all) or for none
			/// of them (none); a role with no variables passes both.
			/// </summary>
			private static bool AllOrNone(TaskModel model, VariablePropertiesList groups, bool all, Step step)
			{
				// The test is parsed once and cached on the step. The arguments are joined back
				// with commas because ParseStep split them on commas.
				if (step.Test == null)
					step.Test = new Parser(string.Join(",", step.Args)).Parse();
				PropertyGroup outer = _scope;
				try
				{
					for (int i = 0; i < groups.Count; i++)
					{
						_scope = groups[i];
						// A null properties group fails the test. For all this returns false, and
						// for none it counts as passing.
						bool holds = _scope != null && ToBool(step.Test.Evaluate(model));
						// Stops at the first variable that breaks the rule. With all, that is a
						// failing test; with none, it is a passing test.
						if (holds != all)
							return false;
					}
				}
				finally
				{
					_scope = outer;
				}
				return true;
			}

			private static MemberInfo GetMember(object target, string name)
			{
				// Used only to tell whether a name is some public instance member. Case is
				// ignored.
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;
				MemberInfo[] members = target.GetType().GetMember(name, MemberTypes.Property | MemberTypes.Method | MemberTypes.Field, flags);
				return members.Length > 0 ? members[0] : null;
			}

			/// <summary>
			/// Any other member: a property or field read, or a method called with the arguments
			/// converted to its parameter types.
			/// </summary>
			private static object Invoke(object target, string name, string[] args)
			{
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;
				Type type = target.GetType();
				int count = args == null ? 0 : args.Length;
				// Takes the first public method whose name matches in any case and whose parameter
				// count equals the argument count. Enum arguments are parsed ignoring case, and
				// other arguments go through Convert.ChangeType, which throws on text that does
				// not convert.
				foreach (MethodInfo mi in type.GetMethods(flags))
				{
					if (string.Compare(mi.Name, name, true) != 0 || mi.GetParameters().Length != count)
						continue;
					ParameterInfo[] pis = mi.GetParameters();
					object[] values = new object[count];
					for (int i = 0; i < count; i++)
					{
						Type pt = pis[i].ParameterType;
						if (pt.IsEnum)
							values[i] = Enum.Parse(pt, args[i], true);
						else if (pt == typeof(object))
							values[i] = args[i];
						else
							values[i] = Convert.ChangeType(args[i], pt, CultureInfo.InvariantCulture);
					}
					return mi.Invoke(target, values);
				}
				// With no arguments and no matching method, a property without indexers is tried
				// first, then a field. Otherwise the result is null.
				if (count == 0)
				{
					PropertyInfo pi = type.GetProperty(name, flags);
					if (pi != null && pi.GetIndexParameters().Length == 0)
						return pi.GetValue(target, null);
					FieldInfo fi = type.GetField(name, flags);
					if (fi != null)
						return fi.GetValue(target);
				}
				return null;
			}
		}

		//----------------------------------------------------------------
		//	Parser
		//----------------------------------------------------------------

		private class Parser
		{
			private string	_text;
			private int		_pos;

			public Parser(string text)
			{
				_text = text;
			}

			/// <summary>
			/// Precedence runs from lowest to highest: |, then &amp;, then !, then a single
			/// comparison, then primary. For example, !a &amp; b | c parses as ((!a) &amp; b) | c.
			/// </summary>
			public Node Parse()
			{
				Node node = ParseOr();
				SkipSpace();
				// Text left over after a complete expression is an error. For example, a = b = c
				// stops at the second '='.
				if (_pos < _text.Length)
					throw Error("unexpected '" + _text[_pos] + "'");
				return node;
			}

			private Exception Error(string what)
			{
				return new FormatException("Condition \"" + _text + "\": " + what + " at position " + _pos);
			}

			private void SkipSpace()
			{
				while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
					_pos++;
			}

			/// <summary>
			/// Compares ordinally at the current position after skipping whitespace, and consumes
			/// the token only on a match.
			/// </summary>
			private bool Accept(string token)
			{
				SkipSpace();
				if (string.CompareOrdinal(_text, _pos, token, 0, token.Length) == 0)
				{
					_pos += token.Length;
					return true;
				}
				return false;
			}

			private static bool IsWordChar(char c)
			{
				return char.IsLetterOrDigit(c) || c == '_';
			}

			private Node ParseOr()
			{
				Node left = ParseAnd();
				while (Accept("|"))
				{
					OrNode node = new OrNode();
					node.Left = left;
					node.Right = ParseAnd();
					left = node;
				}
				return left;
			}

			private Node ParseAnd()
			{
				Node left = ParseNot();
				while (Accept("&"))
				{
					AndNode node = new AndNode();
					node.Left = left;
					node.Right = ParseNot();
					left = node;
				}
				return left;
			}

			private Node ParseNot()
			{
				SkipSpace();
				// A "!=" where an operand should start has no left side. This check comes before
				// Accept("!"), which would otherwise take the '!' and leave '='.
				if (_pos + 1 < _text.Length && _text[_pos] == '!' && _text[_pos + 1] == '=')
					throw Error("missing operand");
				if (Accept("!"))
				{
					NotNode node = new NotNode();
					node.Operand = ParseNot();
					return node;
				}
				return ParseCompare();
			}

			private Node ParseCompare()
			{
				Node left = ParsePrimary();
				// Two-character operators are tried before their one-character prefixes, so ">="
				// is not read as ">" followed by "=".
				string[] ops = { "!=", ">=", "<=", "=", ">", "<" };
				foreach (string op in ops)
				{
					if (Accept(op))
					{
						CompareNode node = new CompareNode();
						node.Left = left;
						node.Op = op;
						// The right side is a primary, so one comparison is allowed per operand
						// and a chain needs parentheses.
						node.Right = ParsePrimary();
						return node;
					}
				}
				return left;
			}

			private Node ParsePrimary()
			{
				SkipSpace();
				if (_pos >= _text.Length)
					throw Error("unexpected end");
				char c = _text[_pos];
				if (c == '(')
				{
					_pos++;
					Node inner = ParseOr();
					if (!Accept(")"))
						throw Error("')' expected");
					return inner;
				}
				// A '-' or '.' starts a number only when a digit follows it, so -2 and .5 are
				// literals. Minus is not an operator.
				if (char.IsDigit(c) || ((c == '-' || c == '.') && _pos + 1 < _text.Length && char.IsDigit(_text[_pos + 1])))
				{
					int start = _pos++;
					// Digits and dots are consumed as one run and parsed with the invariant
					// culture, so 1.5 reads as 1.5 in every locale.
					while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
						_pos++;
					LiteralNode number = new LiteralNode();
					number.Value = double.Parse(_text.Substring(start, _pos - start), CultureInfo.InvariantCulture);
					return number;
				}
				if (!IsWordChar(c))
					throw Error("unexpected '" + c + "'");
				return ParseReference();
			}

			private string Word()
			{
				SkipSpace();
				int start = _pos;
				while (_pos < _text.Length && IsWordChar(_text[_pos]))
					_pos++;
				// Whitespace is skipped before the word but not after it. That is why ':' and '('
				// must follow the word directly to be read as part of the step.
				if (_pos == start)
					throw Error("name expected");
				return _text.Substring(start, _pos - start);
			}

			private Step ParseStep(bool allowPlainWord)
			{
				Step step = new Step();
				string word = Word();
				if (_pos < _text.Length && _text[_pos] == ':')
				{
					_pos++;
					step.Kind = word;
					step.Name = Word();
				}
				else
				{
					step.Name = word;
					if (_pos < _text.Length && _text[_pos] == '(')
					{
						_pos++;
						// The arguments run to the first ')'. For example, var( 2 ) gives Args
						// {"2"}. An empty "()" gives an empty array, which is different from null
						// when there are no parentheses, and .any() depends on that difference.
						int close = _text.IndexOf(')', _pos);
						if (close < 0)
							throw Error("')' expected");
						string inside = _text.Substring(_pos, close - _pos).Trim();
						step.Args = inside.Length == 0 ? new string[0] : inside.Split(',');
						for (int i = 0; i < step.Args.Length; i++)
							step.Args[i] = step.Args[i].Trim();
						_pos = close + 1;
					}
				}
				return step;
			}

			private Node ParseReference()
			{
				ReferenceNode reference = new ReferenceNode();
				Step head = ParseStep(true);
				reference.Steps.Add(head);
				// A member step needs a '.' immediately followed by a word character, with no
				// whitespace in between.
				while (_pos < _text.Length && _text[_pos] == '.' && _pos + 1 < _text.Length && IsWordChar(_text[_pos + 1]))
				{
					_pos++;
					reference.Steps.Add(ParseStep(false));
				}
				// A lone word with no kind, members or parentheses is a literal rather than a
				// reference. That includes activeData, which therefore resolves only when a member
				// follows it, as in activeData.exists.
				if (head.Kind == null && reference.Steps.Count == 1 && head.Args == null)
				{
					// a bare word: true, false, or a value to compare with (an option name)
					LiteralNode literal = new LiteralNode();
					if (string.Compare(head.Name, "true", true) == 0)
						literal.Value = true;
					else if (string.Compare(head.Name, "false", true) == 0)
						literal.Value = false;
					else
						literal.Value = head.Name;
					return literal;
				}
				return reference;
			}
		}
	}
}

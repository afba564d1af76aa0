// Stand-in for SQL Server (which cannot be had here): translates the product's T-SQL to PostgreSQL,
// which SqlServerCommand then hands to Npgsql. The text is tokenized (literals, quoted names and
// comments are never rewritten), split into statements (with or without ';' between them), and each
// statement is rewritten. The SQL Server built-ins that are kept (isnull(x,''), stuff, len, getdate,
// '+' on text, sys.objects/sys.columns) are defined in PostgreSQL by compat.sql.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServer
{
    public static class TSql
    {
        private enum K { Ws, Word, QId, Str, Num, Param, Op }

        private sealed class Tok
        {
            public readonly K K; public readonly string T;
            public Tok(K k, string t) { K = k; T = t; }
            public bool Is(string w) => K == K.Word && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
            public bool IsAny(ISet<string> set) => K == K.Word && set.Contains(T);
            public bool Op(string o) => K == K.Op && T == o;
            public override string ToString() => T;
        }

        private abstract class Node { }
        private sealed class Simple : Node { public List<Tok> T; }
        private sealed class Block : Node { public List<Node> Body = new List<Node>(); }
        private sealed class IfNode : Node { public List<Tok> Cond; public Node Then, Else; }

        private static HashSet<string> Set(string words) =>
            new HashSet<string>(words.Split(' '), StringComparer.OrdinalIgnoreCase);

        // First words of statements that are not procedure calls (both dialects).
        private static readonly HashSet<string> StmtWords = Set(
            "SELECT INSERT UPDATE DELETE MERGE WITH IF ELSE BEGIN END EXEC EXECUTE DECLARE SET CREATE ALTER DROP " +
            "TRUNCATE GRANT REVOKE DENY COMMIT ROLLBACK SAVEPOINT RELEASE START ABORT PRINT RETURN WHILE BREAK " +
            "CONTINUE GOTO USE VALUES TABLE CALL DO COPY LOCK ANALYZE VACUUM EXPLAIN SHOW RESET LISTEN NOTIFY " +
            "UNLISTEN PREPARE DEALLOCATE FETCH MOVE CLOSE OPEN DISCARD COMMENT REINDEX CLUSTER CHECKPOINT LOAD " +
            "REFRESH SECURITY IMPORT REASSIGN RAISERROR THROW WAITFOR DBCC BACKUP RESTORE BULK KILL");
        // Statements split only at ';' (their bodies are not T-SQL batches).
        private static readonly HashSet<string> DdlWords = Set("CREATE ALTER DROP GRANT REVOKE COMMENT DO COPY");
        // Words that always start a new statement when met at the top level of another one.
        private static readonly HashSet<string> AlwaysNew = Set("IF EXEC EXECUTE DECLARE PRINT RAISERROR TRUNCATE BEGIN");
        private static readonly HashSet<string> Dml = Set("INSERT UPDATE DELETE MERGE");
        private static readonly HashSet<string> BeforeSubSelect = Set("UNION ALL EXCEPT INTERSECT DISTINCT AS MINUS");
        private static readonly HashSet<string> BeforeSubDml = Set("DO FOR THEN KEY ON");
        private static readonly HashSet<string> NotCte = Set("TIME ORDINALITY TIES CHECK LOCAL CASCADED GRANT HOLD DATA NO");
        private static readonly HashSet<string> CondEnd = Set("BEGIN SELECT INSERT UPDATE DELETE MERGE EXEC EXECUTE IF SET DECLARE RETURN PRINT RAISERROR TRUNCATE WHILE");
        private static readonly HashSet<string> CondOps = Set("AND OR NOT IS IN LIKE ILIKE BETWEEN ESCAPE COLLATE SIMILAR");
        private static readonly HashSet<string> SelectListEnd = Set("FROM INTO WHERE GROUP HAVING ORDER UNION EXCEPT INTERSECT LIMIT OFFSET FOR WINDOW");
        private static readonly HashSet<string> SetOps = Set("UNION EXCEPT INTERSECT");
        private static readonly HashSet<string> QueryStart = Set("SELECT WITH VALUES");

        /// <summary>Translates one T-SQL command string (one statement or a batch) to PostgreSQL.</summary>
        public static string ToPostgres(string sql)
        {
            if (string.IsNullOrWhiteSpace(sql)) return sql;
            string s = sql.TrimStart();
            if (s.StartsWith("*")) { s = s.Substring(1).TrimStart(); if (s.StartsWith(",")) s = s.Substring(1); }
            var toks = Tokenize(s);
            var outp = new List<string>();
            int i = 0;
            while (i < toks.Count)
            {
                var n = ParseStmt(toks, ref i);
                if (n == null) { if (i < toks.Count) outp.Add(toks[i++].T); continue; }  // stray END/ELSE
                if (n is Block b) { foreach (var c in b.Body) Add(outp, Emit(c, false)); }
                else Add(outp, Emit(n, false));
            }
            return string.Join(";\n", outp);
        }

        private static void Add(List<string> l, string s) { if (!string.IsNullOrWhiteSpace(s)) l.Add(s.Trim()); }

        // ---------------------------------------------------------------- tokenizer
        private static bool IdStart(char c) => char.IsLetter(c) || c == '_';
        private static bool IdPart(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '@';
        private static List<Tok> Toks(string s) => Tokenize(s);
        private static readonly string[] Ops = { "->>", "::", "<=", ">=", "<>", "!=", "||", "->", "=>", ":=", "!<", "!>" };

        private static List<Tok> Tokenize(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            char At(int k) => k < n ? s[k] : '\0';
            while (i < n)
            {
                char c = s[i]; int st = i;
                if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(s[i])) i++; r.Add(new Tok(K.Ws, s.Substring(st, i - st))); }
                else if (c == '-' && At(i + 1) == '-') { while (i < n && s[i] != '\n') i++; r.Add(new Tok(K.Ws, s.Substring(st, i - st))); }
                else if (c == '/' && At(i + 1) == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (s[i] == '/' && At(i + 1) == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && At(i + 1) == '/') { depth--; i += 2; }
                        else i++;
                    } while (i < n && depth > 0);
                    r.Add(new Tok(K.Ws, " "));
                }
                else if (c == '\'') { Quoted(s, ref i, '\'', false); r.Add(new Tok(K.Str, s.Substring(st, i - st))); }
                else if ((c == 'N' || c == 'n') && At(i + 1) == '\'') { i++; Quoted(s, ref i, '\'', false); r.Add(new Tok(K.Str, s.Substring(st + 1, i - st - 1))); }
                else if ((c == 'E' || c == 'e') && At(i + 1) == '\'') { i++; Quoted(s, ref i, '\'', true); r.Add(new Tok(K.Str, s.Substring(st, i - st))); }
                else if (c == '"') { Quoted(s, ref i, '"', false); r.Add(new Tok(K.QId, s.Substring(st, i - st))); }
                else if (c == '[' && !IsSubscript(r))
                {
                    var sb = new StringBuilder(); i++;
                    while (i < n) { if (s[i] == ']') { if (At(i + 1) == ']') { sb.Append(']'); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    string name = sb.ToString();
                    bool plain = name.Length > 0 && IdStart(name[0]) && name.All(IdPart) && !StmtWords.Contains(name);
                    r.Add(plain ? new Tok(K.Word, name) : new Tok(K.QId, "\"" + name.Replace("\"", "\"\"") + "\""));
                }
                else if (c == '$' && DollarTag(s, i) is string tag)
                {
                    int e = s.IndexOf(tag, i + tag.Length, StringComparison.Ordinal);
                    i = e < 0 ? n : e + tag.Length;
                    r.Add(new Tok(K.Str, s.Substring(st, i - st)));
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(i + 1))))
                {
                    while (i < n && char.IsDigit(s[i])) i++;
                    if (At(i) == '.') { i++; while (i < n && char.IsDigit(s[i])) i++; }
                    if ((At(i) == 'e' || At(i) == 'E') && (char.IsDigit(At(i + 1)) || ((At(i + 1) == '+' || At(i + 1) == '-') && char.IsDigit(At(i + 2)))))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    r.Add(new Tok(K.Num, s.Substring(st, i - st)));
                }
                else if (IdStart(c)) { while (i < n && IdPart(s[i])) i++; r.Add(new Tok(K.Word, s.Substring(st, i - st))); }
                else if ((c == '@' && (At(i + 1) == '@' || IdStart(At(i + 1)))) || (c == ':' && IdStart(At(i + 1))))
                {
                    i++; if (At(i) == '@') i++;
                    while (i < n && IdPart(s[i])) i++;
                    r.Add(new Tok(K.Param, s.Substring(st, i - st)));
                }
                else
                {
                    string op = Ops.FirstOrDefault(o => string.CompareOrdinal(s, i, o, 0, o.Length) == 0) ?? c.ToString();
                    i += op.Length; r.Add(new Tok(K.Op, op));
                }
            }
            return r;
        }

        // x[1] and ARRAY[...] are PostgreSQL subscripts; [name] elsewhere is a T-SQL quoted name.
        private static bool IsSubscript(List<Tok> r)
        {
            var p = r.Count > 0 ? r[r.Count - 1] : null;
            return p != null && (p.Is("ARRAY") || p.K == K.Word && !p.Is("AS") && !StmtWords.Contains(p.T)
                || p.K == K.QId || p.K == K.Param || p.Op(")") || p.Op("]"));
        }

        private static void Quoted(string s, ref int i, char q, bool backslash)
        {
            i++;
            while (i < s.Length)
            {
                if (backslash && s[i] == '\\') { i += 2; continue; }
                if (s[i] == q) { if (i + 1 < s.Length && s[i + 1] == q) { i += 2; continue; } i++; return; }
                i++;
            }
        }

        private static string DollarTag(string s, int i)
        {
            int j = i + 1;
            if (j < s.Length && (char.IsLetter(s[j]) || s[j] == '_')) while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
            return j < s.Length && s[j] == '$' ? s.Substring(i, j - i + 1) : null;
        }

        // ---------------------------------------------------------------- statement splitting
        private static int Sig(List<Tok> t, int i) { while (i < t.Count && t[i].K == K.Ws) i++; return i; }
        private static int PrevSig(List<Tok> t, int i) { i--; while (i >= 0 && t[i].K == K.Ws) i--; return i; }
        private static Tok At(List<Tok> t, int i) => i >= 0 && i < t.Count ? t[i] : null;
        private static bool IsTranBegin(List<Tok> t, int i)
        {
            var x = At(t, Sig(t, i + 1));
            return x == null || x.Op(";") || x.Is("TRAN") || x.Is("TRANSACTION") || x.Is("WORK") || x.Is("ISOLATION");
        }

        private static Node ParseStmt(List<Tok> t, ref int i)
        {
            while (i < t.Count && (t[i].K == K.Ws || t[i].Op(";"))) i++;
            if (i >= t.Count || t[i].Is("END") || t[i].Is("ELSE")) return null;
            if (t[i].Is("IF")) return ParseIf(t, ref i);
            if (t[i].Is("BEGIN") && !IsTranBegin(t, i)) { i++; return ParseBody(t, ref i, true); }
            return ParseSimple(t, ref i);
        }

        private static Node ParseBody(List<Tok> t, ref int i, bool afterBegin)
        {
            if (!afterBegin)
            {
                i = Sig(t, i);
                if (i >= t.Count) return new Block();
                if (!t[i].Is("BEGIN") || IsTranBegin(t, i)) return ParseStmt(t, ref i) ?? new Block();
                i++;
            }
            var b = new Block();
            while (true)
            {
                var n = ParseStmt(t, ref i);
                if (n != null) b.Body.Add(n);
                else if (i < t.Count && t[i].Is("ELSE")) b.Body.Add(new Simple { T = new List<Tok> { t[i++] } });  // stray: PostgreSQL reports it
                else { if (i < t.Count) i++; return b; }                                                          // END or end of text
            }
        }

        private static Node ParseIf(List<Tok> t, ref int i)
        {
            var node = new IfNode { Cond = new List<Tok>() };
            i++;
            int depth = 0;
            for (; i < t.Count; i++)
            {
                var k = t[i];
                if (depth == 0 && k.K == K.Word && node.Cond.Count > 0)
                {
                    if (k.IsAny(CondEnd)) break;
                    var p = At(node.Cond, PrevSig(node.Cond, node.Cond.Count));
                    if (p != null && p.Op(")") && !k.IsAny(CondOps)) break;
                }
                if (depth == 0 && k.Op(";")) break;
                if (k.Op("(")) depth++; else if (k.Op(")")) depth--;
                node.Cond.Add(k);
            }
            node.Then = ParseBody(t, ref i, false);
            int j = i;
            while (j < t.Count && (t[j].K == K.Ws || t[j].Op(";"))) j++;
            if (j < t.Count && t[j].Is("ELSE")) { i = j + 1; node.Else = ParseBody(t, ref i, false); }
            return node;
        }

        private static Node ParseSimple(List<Tok> t, ref int i)
        {
            var list = new List<Tok>();
            var first = t[i];
            bool ddl = first.IsAny(DdlWords);
            bool withPending = first.Is("WITH"), insertPending = first.Is("INSERT");
            int depth = 0, cases = 0;
            Tok prev = null;
            for (; i < t.Count; i++)
            {
                var k = t[i];
                if (depth == 0 && k.Op(";")) break;
                if (depth == 0 && k.K == K.Word && list.Count > 0)
                {
                    if (cases == 0 && (k.Is("END") || k.Is("ELSE"))) break;
                    if (!ddl && StartsNew(t, i, prev, withPending, insertPending)) break;
                    if (k.Is("CASE")) cases++;
                    else if (k.Is("END")) cases--;
                    else if (withPending && (k.Is("SELECT") || k.IsAny(Dml)) && prev.Op(")")) { withPending = false; insertPending = k.Is("INSERT"); }
                    else if (insertPending && (k.Is("SELECT") || k.Is("VALUES") || k.Is("EXEC") || k.Is("EXECUTE") || k.Is("DEFAULT"))) insertPending = false;
                }
                if (k.Op("(")) depth++; else if (k.Op(")") && depth > 0) depth--;
                list.Add(k);
                if (k.K != K.Ws) prev = k;
            }
            return new Simple { T = list };
        }

        private static bool StartsNew(List<Tok> t, int i, Tok prev, bool withPending, bool insertPending)
        {
            var k = t[i];
            if (k.IsAny(AlwaysNew)) return true;
            if (k.Is("SELECT"))
                return !(withPending && prev.Op(")")) && !insertPending && !(prev.K == K.Word && prev.IsAny(BeforeSubSelect)) && !prev.Op("(");
            if (k.IsAny(Dml))
                return !(withPending && prev.Op(")")) && !(prev.K == K.Word && prev.IsAny(BeforeSubDml));
            if (k.Is("WITH"))
            {
                var a = At(t, Sig(t, i + 1));
                if (a == null) return false;
                if (a.Is("RECURSIVE")) return true;
                var b = At(t, Sig(t, Sig(t, i + 1) + 1));
                return (a.K == K.Word || a.K == K.QId) && !a.IsAny(NotCte) && b != null && (b.Is("AS") || b.Op("("));
            }
            return false;
        }

        // ---------------------------------------------------------------- emitting
        private static string Emit(Node n, bool inDo)
        {
            switch (n)
            {
                case Simple s: return Statement(s.T, inDo);
                case Block b: return string.Join(";\n", b.Body.Select(x => Emit(x, inDo)).Where(x => !string.IsNullOrWhiteSpace(x)));
                case IfNode f:
                    string cond = Render(Rewrite(f.Cond)).Trim();
                    if (!inDo)
                    {
                        string q1 = SingleQuery(f.Then), q2 = f.Else == null ? null : SingleQuery(f.Else);
                        if (q1 != null && (f.Else == null || q2 != null))
                        {
                            // A query under IF still returns its result set (empty when the condition fails).
                            string r = "SELECT * FROM (" + q1 + ") AS sqlsrv_if WHERE " + cond;
                            if (q2 != null) r += "\nUNION ALL SELECT * FROM (" + q2 + ") AS sqlsrv_else WHERE NOT (" + cond + ")";
                            return r;
                        }
                    }
                    string body = "IF " + cond + " THEN\n" + InDo(f.Then) + (f.Else == null ? "" : "ELSE\n" + InDo(f.Else)) + "END IF";
                    return inDo ? body : "DO $sqlsrv$\nBEGIN\n" + body + ";\nEND $sqlsrv$";
            }
            return "";
        }

        private static string InDo(Node n)
        {
            string s = Emit(n, true);
            return string.IsNullOrWhiteSpace(s) ? "NULL;\n" : s.Trim() + ";\n";
        }

        private static string SingleQuery(Node n)
        {
            while (n is Block b && b.Body.Count == 1) n = b.Body[0];
            if (n is IfNode) { string e = Emit(n, false); return e.StartsWith("DO ") ? null : e; }   // ELSE IF chains
            // Only a real query (not a procedure call, which may change data) becomes a filtered SELECT.
            return n is Simple s && s.T.FirstOrDefault(x => x.K != K.Ws) is Tok f && f.IsAny(QueryStart) ? Statement(s.T, false) : null;
        }

        // Rewrites one statement: procedure calls, WITH RECURSIVE, DELETE FROM, then the expression rules.
        private static string Statement(List<Tok> src, bool inDo)
        {
            var t = Rewrite(src);
            int f = Sig(t, 0);
            if (f >= t.Count) return "";
            if (t[f].Is("EXEC") || t[f].Is("EXECUTE") || (t[f].K == K.Word || t[f].K == K.QId) && !t[f].IsAny(StmtWords))
            {
                if (t[f].Is("EXEC") || t[f].Is("EXECUTE")) f = Sig(t, f + 1);
                int e = f;
                while (e + 2 < t.Count && t[e + 1].Op(".") && (t[e + 2].K == K.Word || t[e + 2].K == K.QId)) e += 2;
                string name = Render(t.GetRange(f, Math.Min(e + 1, t.Count) - f));
                string args = e + 1 < t.Count ? Render(t.GetRange(e + 1, t.Count - e - 1)).Trim() : "";
                return (inDo ? "PERFORM" : "SELECT") + " * FROM " + name + "(" + args + ")";
            }
            if (t[f].Is("WITH") && At(t, Sig(t, f + 1))?.Is("RECURSIVE") != true) t.InsertRange(f + 1, Toks(" RECURSIVE"));
            if (inDo && t[f].Is("SELECT")) t[f] = new Tok(K.Word, "PERFORM");
            return Render(t).Trim();
        }

        private static string Render(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                if (i > 0 && WordLike(t[i - 1]) && WordLike(t[i])) sb.Append(' ');
                sb.Append(t[i].T);
            }
            return sb.ToString();
        }

        private static bool WordLike(Tok k) => k.K == K.Word || k.K == K.Num || k.K == K.QId || k.K == K.Str || k.K == K.Param;

        // ---------------------------------------------------------------- expression rules
        private static int Close(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Op("(")) d++;
                else if (t[i].Op(")") && --d == 0) return i;
            }
            return t.Count - 1;
        }

        private static List<Tok> Rewrite(List<Tok> src)
        {
            var t = new List<Tok>(src);
            // dbo. / DBO. prefix
            for (int i = t.Count - 2; i >= 0; i--)
                if (t[i].Is("dbo") && t[i + 1].Op(".") && !(At(t, i - 1)?.Op(".") ?? false)) t.RemoveRange(i, 2);
            for (int i = 0; i < t.Count; i++)
                if (t[i].Is("FOR") && At(t, Sig(t, i + 1))?.Is("XML") == true) i = ForXml(t, i);
            // the rules below change tokens only at or after i, so walk backwards
            for (int i = t.Count - 1; i >= 0; i--)
            {
                var k = t[i];
                if (k.K != K.Word) continue;
                int n = Sig(t, i + 1);
                if (k.Is("ISNULL") && At(t, n)?.Op("(") == true) IsNull(t, i, n);
                else if ((k.Is("OUTER") || k.Is("CROSS")) && At(t, n)?.Is("APPLY") == true) Apply(t, i, n);
                else if (k.Is("SELECT")) SelectList(t, i);
                else if (k.Is("DELETE") && At(t, n) is Tok d && (d.K == K.Word || d.K == K.QId) && !d.Is("FROM") && !d.Is("TOP") && !d.Is("ON")
                         && !(At(t, PrevSig(t, i)) is Tok p && (p.Op(",") || p.IsAny(BeforeSubDml))))
                    t.InsertRange(i + 1, Toks(" FROM"));   // DELETE table WHERE ...
            }
            return t;
        }

        // ISNULL(a,b) -> COALESCE(a,b); ISNULL(a,'') stays isnull (compat.sql gives '' as 0 for numbers, as SQL Server does).
        private static void IsNull(List<Tok> t, int i, int open)
        {
            int close = Close(t, open), d = 0, comma = -1, commas = 0;
            for (int j = open + 1; j < close; j++)
            {
                if (t[j].Op("(")) d++; else if (t[j].Op(")")) d--;
                else if (d == 0 && t[j].Op(",")) { comma = j; commas++; }
            }
            var rest = t.Skip(comma + 1).Take(close - comma - 1).Where(x => x.K != K.Ws).ToList();
            bool blank = commas == 1 && rest.Count == 1 && rest[0].T == "''";
            // COALESCE takes its result type from all its arguments, while SQL Server's ISNULL
            // returns the type of the first argument and cuts a longer replacement to that length,
            // so results can differ from SQL Server's.
            t[i] = new Tok(K.Word, blank ? "isnull" : "COALESCE");
        }

        // OUTER APPLY x alias -> LEFT JOIN LATERAL x alias ON true; CROSS APPLY -> CROSS JOIN LATERAL.
        private static void Apply(List<Tok> t, int i, int apply)
        {
            bool outer = t[i].Is("OUTER");
            int j = Sig(t, apply + 1);
            while (j < t.Count && !t[j].Op("(")) j++;     // function name, if any
            j = Sig(t, Close(t, j) + 1);
            if (At(t, j)?.Is("AS") == true) j = Sig(t, j + 1);
            if (At(t, j) is Tok a && (a.K == K.Word || a.K == K.QId) && !a.IsAny(SelectListEnd) && !a.Is("ON") && !a.Is("LEFT") && !a.Is("INNER") && !a.Is("JOIN"))
            {
                j++;
                if (At(t, Sig(t, j))?.Op("(") == true) j = Close(t, Sig(t, j)) + 1;
            }
            if (outer) t.InsertRange(j, Toks(" ON true "));
            t.RemoveRange(i, apply - i + 1);
            t.InsertRange(i, Toks(outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL"));
        }

        // (SELECT expr FROM ... [ORDER BY ...] FOR XML PATH('')[, TYPE])[.value('.', '...')]
        //   -> (SELECT string_agg((expr)::text, '' [ORDER BY ...]) FROM ...)
        private static int ForXml(List<Tok> t, int forIdx)
        {
            int open = -1, d = 0;
            for (int j = forIdx - 1; j >= 0; j--)
            {
                if (t[j].Op(")")) d++;
                else if (t[j].Op("(") && d-- == 0) { open = j; break; }
            }
            int close = open < 0 ? -1 : Close(t, open), sel = Sig(t, open + 1);
            if (open < 0 || At(t, sel)?.Is("SELECT") != true) return forIdx;
            int from = -1, order = -1; d = 0;
            for (int j = sel + 1; j < forIdx; j++)
            {
                if (t[j].Op("(")) d++; else if (t[j].Op(")")) d--;
                else if (d == 0 && t[j].Is("FROM") && from < 0) from = j;
                else if (d == 0 && t[j].Is("ORDER")) order = j;
            }
            int listStart = Sig(t, sel + 1), listEnd = from < 0 ? forIdx : from;
            bool distinct = At(t, listStart).Is("DISTINCT");
            if (distinct) listStart = Sig(t, listStart + 1);
            string expr = Render(t.GetRange(listStart, listEnd - listStart)).Trim();
            string ord = order < 0 ? "" : " " + Render(t.GetRange(order, forIdx - order)).Trim();
            string tail = from < 0 ? "" : " " + Render(t.GetRange(from, (order < 0 ? forIdx : order) - from)).Trim();
            int end = close;
            int v = Sig(t, close + 1);
            if (At(t, v)?.Op(".") == true && At(t, Sig(t, v + 1))?.Is("value") == true && At(t, Sig(t, Sig(t, v + 1) + 1))?.Op("(") == true)
                end = Close(t, Sig(t, Sig(t, v + 1) + 1));
            // string_agg joins the raw text, while SQL Server's FOR XML PATH('') without TYPE and
            // .value escapes &, < and > as XML entities, so such text comes out differently here.
            string agg = "(SELECT string_agg(" + (distinct ? "DISTINCT " : "") + "(" + expr + ")::text, ''" + ord + ")" + tail + ")";
            t.RemoveRange(open, end - open + 1);
            t.InsertRange(open, Toks(agg));
            return open;
        }

        // In a select list: TOP n -> LIMIT n at the end of that SELECT, and alias=expr -> expr AS alias.
        private static void SelectList(List<Tok> t, int sel)
        {
            int j = Sig(t, sel + 1);
            if (At(t, j)?.Is("DISTINCT") == true || At(t, j)?.Is("ALL") == true) j = Sig(t, j + 1);
            string limit = null;
            if (At(t, j)?.Is("TOP") == true)
            {
                int a = Sig(t, j + 1), b = a;
                if (At(t, a)?.Op("(") == true) { b = Close(t, a); limit = Render(t.GetRange(a, b - a + 1)); }
                else limit = At(t, a)?.T;
                // PERCENT and WITH TIES are dropped. TOP 10 PERCENT becomes LIMIT 10, which gives
                // ten rows, where SQL Server returns ten percent of the rows. With WITH TIES, SQL
                // Server also returns the rows tied with the last one; here they are cut off.
                if (At(t, Sig(t, b + 1))?.Is("PERCENT") == true) b = Sig(t, b + 1);
                if (At(t, Sig(t, b + 1))?.Is("WITH") == true && At(t, Sig(t, Sig(t, b + 1) + 1))?.Is("TIES") == true) b = Sig(t, Sig(t, b + 1) + 1);
                t.RemoveRange(j, Math.Min(b + 1, t.Count) - j);
            }
            // scan the select list items, and find where this SELECT ends
            int d = 0, item = j, listEnd = -1, end = t.Count;
            var items = new List<(int, int)>();
            for (int k = j; k < t.Count; k++)
            {
                var x = t[k];
                if (x.Op("(")) d++;
                else if (x.Op(")")) { if (d == 0) { end = k; break; } d--; }
                else if (d == 0 && x.Op(";")) { end = k; break; }
                else if (d == 0 && x.IsAny(SetOps)) { end = k; break; }
                if (d == 0 && listEnd < 0 && (x.Op(",") || x.IsAny(SelectListEnd))) { items.Add((item, k)); item = k + 1; if (!x.Op(",")) listEnd = k; }
            }
            if (listEnd < 0) items.Add((item, end));
            if (limit != null)
            {
                int e = end;
                while (e > j && t[e - 1].K == K.Ws) e--;
                t.InsertRange(e, Toks(" LIMIT " + limit));
            }
            for (int n = items.Count - 1; n >= 0; n--)
            {
                var (s, e) = items[n];
                int a = Sig(t, s), eq = Sig(t, a + 1);
                if (a >= e || eq >= e || !(t[a].K == K.Word || t[a].K == K.QId) || !t[eq].Op("=") || t[a].IsAny(StmtWords)) continue;
                var expr = t.GetRange(eq + 1, e - eq - 1);
                var alias = t[a];
                t.RemoveRange(a, e - a);
                t.InsertRange(a, expr.Concat(Toks(" AS ")).Concat(new[] { alias }).Concat(Toks(" ")));
            }
        }
    }
}

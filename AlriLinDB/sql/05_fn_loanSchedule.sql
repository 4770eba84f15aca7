-- power/rateComputer.aspx: the monthly schedule of a loan of `total` at `rate` % a year over `years`;
-- kind 1 = equal instalments (等额本息), 2 = equal principal (等额本金)
CREATE OR REPLACE FUNCTION dbo."fn_loanSchedule"(total float8, rate float8, years integer, kind integer)
RETURNS TABLE (period integer, payment numeric(18,2), principal numeric(18,2), interest numeric(18,2), balance numeric(18,2))
LANGUAGE sql IMMUTABLE AS $$
  WITH a AS (SELECT total AS t, rate / 1200 AS r, years * 12 AS n, kind AS k),
  e AS (SELECT t, r, n, k, CASE WHEN r = 0 THEN t / n ELSE t * r * power(1 + r, n) / (power(1 + r, n) - 1) END AS pay FROM a),
  s AS (SELECT g AS i, e.* FROM e, generate_series(1, e.n) g),
  v AS (SELECT i,
          CASE WHEN k = 2 THEN t / n + (t - t / n * (i - 1)) * r ELSE pay END AS pm,
          CASE WHEN k = 2 THEN (t - t / n * (i - 1)) * r
               ELSE (t * power(1 + r, i - 1) - CASE WHEN r = 0 THEN pay * (i - 1) ELSE pay * (power(1 + r, i - 1) - 1) / r END) * r END AS it,
          CASE WHEN k = 2 THEN t - t / n * i
               ELSE t * power(1 + r, i) - CASE WHEN r = 0 THEN pay * i ELSE pay * (power(1 + r, i) - 1) / r END END AS bl
        FROM s)
  SELECT i, round(pm::numeric, 2), round((pm - it)::numeric, 2), round(it::numeric, 2), round(greatest(bl, 0)::numeric, 2) FROM v ORDER BY i
$$;

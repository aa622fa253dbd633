-- Data export behind BasNumber.PCopyDataSqlV2: one page of the rows of table p_table (optional condition p_where, ordered by
-- column p_id_key; page p_page_index counts from 1) as INSERT statements, one row each: Num = the row's place in the whole result.
CREATE OR REPLACE FUNCTION p_copy_data_sql_v2(p_table text, p_id_key text, p_where text, p_page_index integer, p_page_size integer)
RETURNS TABLE (Num integer, SingleSql text) LANGUAGE plpgsql AS $$
DECLARE
  v_cols text;
  v_vals text;
BEGIN
  SELECT string_agg(quote_ident(a.attname), ', ' ORDER BY a.attnum), string_agg(format('quote_nullable(%I)', a.attname), ', ' ORDER BY a.attnum)
  INTO v_cols, v_vals
  FROM pg_attribute a WHERE a.attrelid = quote_ident(lower(p_table))::regclass AND a.attnum > 0 AND NOT a.attisdropped;
  RETURN QUERY EXECUTE format(
    'SELECT (row_number() OVER (ORDER BY %1$I))::integer, %2$L || concat_ws('', '', %3$s) || '');'' FROM %4$I %5$s ORDER BY %1$I LIMIT %6$s OFFSET %7$s',
    lower(p_id_key), 'INSERT INTO ' || p_table || ' (' || v_cols || ') VALUES (', v_vals, lower(p_table),
    CASE WHEN COALESCE(p_where, '') = '' THEN '' ELSE 'WHERE ' || p_where END,
    GREATEST(p_page_size, 0), (GREATEST(p_page_index, 1) - 1) * GREATEST(p_page_size, 0));
END $$;

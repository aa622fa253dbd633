-- Serial number generator behind BasNumber.PBasNumberUpdate(/Small/Short): increments the BasNumber row of the NumType
-- and returns the new number as SerialNumber, atomically (row lock; advisory lock while a missing row is created).
-- A missing row starts at NumType * 10^9 (p_small: at 0, numbers that fit an int), so ids of different types never meet
-- (InfInspRel keeps apply ids and apply group ids in one Id column).
CREATE OR REPLACE FUNCTION p_bas_number_update(p_num_type integer, p_small boolean DEFAULT false) RETURNS TABLE (SerialNumber bigint) AS $$
BEGIN
  UPDATE BasNumber SET Number = Number + 1, NumDate = now() WHERE NumType = p_num_type RETURNING Number INTO SerialNumber;
  IF NOT FOUND THEN
    PERFORM pg_advisory_xact_lock(1001, p_num_type);
    UPDATE BasNumber SET Number = Number + 1, NumDate = now() WHERE NumType = p_num_type RETURNING Number INTO SerialNumber;
    IF NOT FOUND THEN
      INSERT INTO BasNumber (NumType, NumDate, Number)
      VALUES (p_num_type, now(), CASE WHEN p_small THEN 1 ELSE p_num_type * 1000000000::bigint + 1 END)
      RETURNING Number INTO SerialNumber;
    END IF;
  END IF;
  RETURN NEXT;
END
$$ LANGUAGE plpgsql;
